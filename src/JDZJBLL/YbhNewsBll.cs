/*
 * Lists, shows, publishes and reviews rows of jdzj_news. Every listing goes through List, which
 * fixes lx, requires state 1 and a title match, and adds a caller-supplied condition and order
 * with paging. News sets lx 1 and binds typeid, city and id; Bankuai adds a board number. Info
 * loads one row and increments its hits. Publish inserts rows with state 0, and Verify moves them
 * to 1 or 2, so a published item appears in the lists only after it is approved. Lx 7 serves the
 * tutor-finding list and detail.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 资讯：各版面列表、详情与推荐、发布与审核、找导师
    /// </summary>
    public class YbhNewsBll
    {
        /// <summary>
        /// 资讯列（n 为 jdzj_news），带评论数
        /// </summary>
        private const string Cols = "select n.*, (select count(*) from jdzj_newspinglun p where p.cxljdzj_nid=n.cxljdzj_id) as cxljdzj_pinglunCount from jdzj_news n";

        /// <summary>
        /// Newest first by id.
        /// </summary>
        private const string Newest = "n.cxljdzj_id desc";

        /// <summary>
        /// Rows with a higher tuijian value come first, newest first within each.
        /// </summary>
        private const string TuijianFirst = "n.cxljdzj_tuijian desc, n.cxljdzj_id desc";

        /// <summary>
        /// 已通过的某类资讯分页（标题关键字），cond 为附加条件（以 " and" 开头）
        /// </summary>
        internal static NewsResult List(int lx, string cond, string order, string keyword, int page, int pagesize, Dictionary<string, object> args)
        {
            int p, size;
            // The offset is derived from the p and size that Paging returns: page 3 with size 10
            // skips 20 rows.
            YbhUserBll.Paging(page, pagesize, out p, out size);
            args["lx"] = lx;
            // A null keyword becomes "%%", which matches any title; % or _ typed by the user act
            // as LIKE wildcards.
            args["kw"] = "%" + (keyword ?? "") + "%";
            args["skip"] = (p - 1) * size;
            args["size"] = size;
            // cond is appended as it is, so it must start with " and", and any parameter it names
            // must already be in args, for example @typeid and @city from News.
            var where = " where n.cxljdzj_lx=@lx and n.cxljdzj_state=1 and n.cxljdzj_title like @kw" + cond;
            // The page query uses Cols to add the comment count, while the count query below
            // reuses the same where clause on the bare table, so one args dictionary serves both.
            var list = SqlHelper.GetList<lsfNews>(Cols + where + " order by " + order + " limit @skip,@size", args);
            // An empty page returns 30002 without counting, so a page past the end reports no data
            // even when matching rows exist.
            if (list.Count == 0)
            {
                return new NewsResult { status = 30002, msg = "返回数据为空" };
            }
            // count is the total number of matches across all pages, not the size of this page.
            return new NewsResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*) from jdzj_news n" + where, args), dataList = list };
        }

        /// <summary>
        /// 某类资讯详情（浏览数加一）；uid 大于 0 时只查该用户自己的（含未审核）
        /// </summary>
        internal static NewsResult Info(int id, int lx, int uid = 0)
        {
            if (id <= 0)
            {
                return new NewsResult { status = 30001, msg = "参数有误" };
            }
            var args = new { id, lx, uid };
            // With uid 0 only approved rows match; with a uid the row must belong to that user, in
            // any state.
            var m = SqlHelper.GetModel<lsfNews>(Cols + " where n.cxljdzj_id=@id and n.cxljdzj_lx=@lx and (case when @uid=0 then n.cxljdzj_state=1 else n.cxljdzj_uid=@uid end)", args);
            if (m == null)
            {
                return new NewsResult { status = 30002, msg = "未查到数据" };
            }
            // The stored hit count and the returned model are both incremented, so the value
            // returned already includes this view.
            SqlHelper.Execute("update jdzj_news set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", args);
            m.hits++;
            return new NewsResult { status = 10001, msg = "ok", data = m };
        }

        /// <summary>
        /// 普通资讯（lx=1）分页：按分类 typeid、城市 city 过滤
        /// </summary>
        private static NewsResult News(ParaNewsDetail item, string cond, string order)
        {
            // A null request falls back to defaults; city becomes "" because the county filter
            // treats '' as every city.
            item = item ?? new ParaNewsDetail();
            // All three keys are always bound even when cond uses none of them, so any of the
            // conditions below can refer to them.
            var args = new Dictionary<string, object> { { "typeid", item.typeid }, { "city", item.city ?? "" }, { "id", item.id } };
            return List(1, cond, order, item.keyword, item.page, item.pagesize, args);
        }

        /// <summary>
        /// 某版面的资讯
        /// </summary>
        private static NewsResult Bankuai(ParaNewsDetail item, int bankuai, string order)
        {
            // The board number is an int placed directly into the condition text.
            return News(item, " and n.cxljdzj_bankuai=" + bankuai, order);
        }

        /// <summary>
        /// 资讯列表（按分类/频道）
        /// </summary>
        public NewsResult GetNewsListByPage(ParaNewsDetail item)
        {
            // typeid 0 disables the category filter and lists every approved item of lx 1.
            return News(item, " and (@typeid=0 or n.cxljdzj_typeid=@typeid)", Newest);
        }

        /// <summary>
        /// 首页版面 8
        /// </summary>
        public NewsResult GetNewsListByPage8(ParaNewsDetail item)
        {
            return Bankuai(item, 8, Newest);
        }

        /// <summary>
        /// 首页版面 9
        /// </summary>
        public NewsResult GetNewsListByPage9(ParaNewsDetail item)
        {
            return Bankuai(item, 9, Newest);
        }

        /// <summary>
        /// 首页版面 10
        /// </summary>
        public NewsResult GetNewsListByPage10(ParaNewsDetail item)
        {
            return Bankuai(item, 10, Newest);
        }

        /// <summary>
        /// 推荐区：推荐的资讯
        /// </summary>
        public NewsResult GetRecommendNewsListByPage(ParaNewsDetail item)
        {
            // Selects recommended items from every board.
            return News(item, " and n.cxljdzj_tuijian=1", Newest);
        }

        /// <summary>
        /// 博导进校人留学版面（最新）
        /// </summary>
        public NewsResult GetNewsListByPage2(ParaNewsDetail item)
        {
            return Bankuai(item, 2, Newest);
        }

        /// <summary>
        /// 博导进校人留学版面（推荐在前）
        /// </summary>
        public NewsResult GetRecommendNewsListByPage2(ParaNewsDetail item)
        {
            // Same board as the previous method, but recommended items come first.
            return Bankuai(item, 2, TuijianFirst);
        }

        /// <summary>
        /// 学校新闻版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage3(ParaNewsDetail item)
        {
            return Bankuai(item, 3, TuijianFirst);
        }

        /// <summary>
        /// 院系之窗版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage4(ParaNewsDetail item)
        {
            return Bankuai(item, 4, TuijianFirst);
        }

        /// <summary>
        /// 人物访谈版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage5(ParaNewsDetail item)
        {
            return Bankuai(item, 5, TuijianFirst);
        }

        /// <summary>
        /// 奋斗者说版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage6(ParaNewsDetail item)
        {
            return Bankuai(item, 6, TuijianFirst);
        }

        /// <summary>
        /// 博士研究生工作坊版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage7(ParaNewsDetail item)
        {
            return Bankuai(item, 7, TuijianFirst);
        }

        /// <summary>
        /// 南湖清风版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage8(ParaNewsDetail item)
        {
            return Bankuai(item, 8, TuijianFirst);
        }

        /// <summary>
        /// 学习坊版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage9(ParaNewsDetail item)
        {
            return Bankuai(item, 9, TuijianFirst);
        }

        /// <summary>
        /// 学科文化版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage10(ParaNewsDetail item)
        {
            return Bankuai(item, 10, TuijianFirst);
        }

        /// <summary>
        /// 三农微讯版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage11(ParaNewsDetail item)
        {
            return Bankuai(item, 11, TuijianFirst);
        }

        /// <summary>
        /// 办学点与分校动态版面
        /// </summary>
        public NewsResult GetRecommendNewsListByPage12(ParaNewsDetail item)
        {
            return Bankuai(item, 12, TuijianFirst);
        }

        /// <summary>
        /// 县市发展动态（版面 13，可按城市）
        /// </summary>
        public NewsResult GetCountyNewsListByPage(ParaNewsDetail item)
        {
            // An empty city lists board 13 for every city.
            return News(item, " and n.cxljdzj_bankuai=13 and (@city='' or n.cxljdzj_city=@city)", Newest);
        }

        /// <summary>
        /// 资讯详情
        /// </summary>
        public NewsResult GetNewsDetail(ParaNewsDetail item)
        {
            // A null request becomes id 0, which Info rejects with 30001.
            return Info(item == null ? 0 : item.id, 1);
        }

        /// <summary>
        /// 资讯详情推荐：同分类的其他资讯，浏览多的在前，最多 5 条
        /// </summary>
        public NewsResult GetRecommandNews(ParaNewsDetail item)
        {
            if (item == null || item.id <= 0)
            {
                return new NewsResult { status = 30001, msg = "参数有误" };
            }
            var args = new Dictionary<string, object> { { "id", item.id } };
            // The subquery takes the category of the given item and excludes the item itself, then
            // asks List for page 1 with size 5 and an empty keyword. If the id does not exist, the
            // subquery yields NULL, the comparison matches nothing, and the result is 30002.
            return List(1, " and n.cxljdzj_id<>@id and n.cxljdzj_typeid=(select cxljdzj_typeid from jdzj_news where cxljdzj_id=@id)", "n.cxljdzj_hits desc, n.cxljdzj_id desc", "", 1, 5, args);
        }

        /// <summary>
        /// 发布资讯（待审核），返回新 id
        /// </summary>
        public Result Publish(ParaNewsPublish item)
        {
            // The publisher comes from the request token, and its id is stored as the item's
            // owner.
            var user = GenerateToken.GetTokenModel("");
            if (item == null || string.IsNullOrWhiteSpace(item.title) || string.IsNullOrWhiteSpace(item.content))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // New rows get lx 1 and state 0, so they stay out of List until Verify approves them;
            // null optional strings are stored as "".
            int id = SqlHelper.Insert("insert into jdzj_news (cxljdzj_uid,cxljdzj_lx,cxljdzj_state,cxljdzj_title,cxljdzj_content,cxljdzj_pic,cxljdzj_typeid,cxljdzj_bankuai,cxljdzj_author,cxljdzj_source,cxljdzj_city)"
                + " values (@uid,1,0,@title,@content,@pic,@typeid,@bankuai,@author,@source,@city)",
                new { uid = user.id, item.title, item.content, pic = item.pic ?? "", item.typeid, item.bankuai, author = item.author ?? "", source = item.source ?? "", city = item.city ?? "" });
            // The new id is returned as text in msg.
            return new Result { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 发布资讯，msg 为新 id 的加密串
        /// </summary>
        public Result PublishV2(ParaNewsPublish item)
        {
            var r = Publish(item);
            if (r.status == 10001)
            {
                // Only a successful result is encrypted; error messages are returned unchanged.
                r.msg = AESOperator.Encrypt(r.msg);
            }
            return r;
        }

        /// <summary>
        /// 审核待审资讯：state 1 通过、2 不通过
        /// </summary>
        public Result Verify(ParaNewsDetail item)
        {
            if (item == null || item.id <= 0 || (item.state != 1 && item.state != 2))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The state 0 condition leaves rows that were already reviewed untouched, so verifying
            // the same id a second time returns 30002.
            int n = SqlHelper.Execute("update jdzj_news set cxljdzj_state=@state where cxljdzj_id=@id and cxljdzj_state=0", new { item.id, item.state });
            return n > 0 ? new Result { status = 10001, msg = "审核成功" } : new Result { status = 30002, msg = "未查到待审核的资讯" };
        }

        /// <summary>
        /// 积极为你找导师列表
        /// </summary>
        public NewsResult GetStudyByPage(ParaNews item)
        {
            item = item ?? new ParaNews();
            // An empty condition and an empty dictionary are passed, because List adds its own lx,
            // keyword and paging keys.
            return List(7, "", Newest, item.keyword, item.page, item.pagesize, new Dictionary<string, object>());
        }

        /// <summary>
        /// 积极为你找导师详情
        /// </summary>
        public NewsResult GetStudyDetail(ParaNews item)
        {
            return Info(item == null ? 0 : item.id, 7);
        }
    }
}
