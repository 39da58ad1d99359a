/*
 * Serves the campus-recruitment pages by passing a news type, extra SQL conditions and a sort
 * order to YbhNewsBll.List or YbhNewsBll.Info, then copying the result into a NewsAreaResult.
 * Every news list goes through the private List, which always adds the province and city filter
 * and binds province, city and gxid. OfGaoxiao adds a required university id on top of that. Talk
 * sessions are stored in their own table and are queried directly by the private Xuanjianghui,
 * using the same pattern of optional filters.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 校招专区：校招（资讯 lx 5）、招聘会（lx 8）、双选会（lx 3）、事业单位招聘（lx 9）、招聘简章（lx 10）、宣讲会；gxid 为举办高校
    /// </summary>
    public class LsfNewsAreaBll
    {
        private const string Newest = "n.cxljdzj_id desc";

        /// <summary>
        /// Sorts by start time with the latest first, and by id when start times are equal.
        /// </summary>
        private const string LatestStart = "n.cxljdzj_starttime desc, n.cxljdzj_id desc";

        /// <summary>
        /// 省/城市条件（为空时不限）
        /// </summary>
        private const string AreaCond = " and (@province='' or n.cxljdzj_province=@province) and (@city='' or n.cxljdzj_city=@city)";

        /// <summary>
        /// 高校条件：gxid 为 0 时不限
        /// </summary>
        private const string GxCond = " and (@gxid=0 or n.cxljdzj_gxid=@gxid)";

        /// <summary>
        /// Copies only status, msg, count, data and dataList; any other field on the NewsResult is
        /// dropped.
        /// </summary>
        private static NewsAreaResult Area(NewsResult r)
        {
            return new NewsAreaResult { status = r.status, msg = r.msg, count = r.count, data = r.data, dataList = r.dataList };
        }

        /// <summary>
        /// 某类资讯分页：按省、城市过滤，cond 为附加条件，gxid 供 cond 使用
        /// </summary>
        private static NewsAreaResult List(int lx, lsfNewsArea item, string cond, string order, int gxid = 0)
        {
            // A null request is treated as empty filters, so public callers may pass null.
            item = item ?? new lsfNewsArea();
            // Empty strings are bound instead of nulls because AreaCond tests @province='' and
            // @city=''. gxid is bound even when cond does not use it.
            var args = new Dictionary<string, object> { { "province", item.province ?? "" }, { "city", item.city ?? "" }, { "gxid", gxid } };
            // cond is appended after AreaCond, so each extra condition must begin with " and ".
            return Area(YbhNewsBll.List(lx, AreaCond + cond, order, item.keyword, item.page, item.pagesize, args));
        }

        /// <summary>
        /// 某高校（item.id）的某类资讯分页
        /// </summary>
        private static NewsAreaResult OfGaoxiao(int lx, lsfNewsArea item, string cond, string order)
        {
            if (item == null || item.id <= 0)
            {
                return new NewsAreaResult { status = 30001, msg = "参数有误" };
            }
            // The university id is taken from item.id, not from a gxid field, and is bound as
            // @gxid for the condition placed in front of cond.
            return List(lx, item, " and n.cxljdzj_gxid=@gxid" + cond, order, item.id);
        }

        /// <summary>
        /// 首页近期校招：尚未结束的校招，开始早的在前
        /// </summary>
        public NewsAreaResult GetIndexJinqiXiaozhaoList(lsfNewsArea item)
        {
            // Events with no end time count as not yet over. This list sorts by earliest start
            // first, unlike the other lists.
            return List(5, item, " and (n.cxljdzj_endtime is null or n.cxljdzj_endtime>=now())", "n.cxljdzj_starttime, n.cxljdzj_id desc");
        }

        /// <summary>
        /// 校招列表
        /// </summary>
        public NewsAreaResult GetXiaozhaoListByPage(lsfNewsArea item)
        {
            return List(5, item, "", Newest);
        }

        /// <summary>
        /// 校招详情
        /// </summary>
        public NewsAreaResult GetXiaozhaoInfo(lsfNewsArea item)
        {
            // A null request is sent as id 0 together with type 5.
            return Area(YbhNewsBll.Info(item == null ? 0 : item.id, 5));
        }

        /// <summary>
        /// 高校招聘会列表（在高校举办的招聘会）
        /// </summary>
        public NewsAreaResult GetGaoxiaozphListByPage(lsfNewsArea item)
        {
            // gxid > 0 keeps only job fairs linked to a university.
            return List(8, item, " and n.cxljdzj_gxid>0", LatestStart);
        }

        /// <summary>
        /// 首页事业单位招聘
        /// </summary>
        public NewsAreaResult GetShiyedanweiListOfIndex(lsfNewsArea item)
        {
            return List(9, item, "", Newest);
        }

        /// <summary>
        /// 招聘会列表
        /// </summary>
        public NewsAreaResult GetzphListByPage(lsfNewsArea item)
        {
            return List(8, item, "", LatestStart);
        }

        /// <summary>
        /// 双选会列表
        /// </summary>
        public NewsAreaResult GetshuangxuanhuiListByPage(lsfNewsArea item)
        {
            return List(3, item, "", LatestStart);
        }

        /// <summary>
        /// 高校双选会列表（在高校举办的双选会）
        /// </summary>
        public NewsAreaResult GetGaoxiaoShuangxuanhuiListByPage(lsfNewsArea item)
        {
            return List(3, item, " and n.cxljdzj_gxid>0", LatestStart);
        }

        /// <summary>
        /// 企业校招列表（企业发布的校招）
        /// </summary>
        public NewsAreaResult GetqiyexiaozhaoListByPage(lsfNewsArea item)
        {
            // uid > 0 keeps only campus recruitment posted by a company account.
            return List(5, item, " and n.cxljdzj_uid>0", Newest);
        }

        /// <summary>
        /// 招聘简章列表
        /// </summary>
        public NewsResult GetzhaopinjianzhangListByPage(lsfNewsArea item)
        {
            return List(10, item, "", Newest);
        }

        /// <summary>
        /// 某高校（id）的企业校招
        /// </summary>
        public NewsAreaResult ByjGetGaoxiaoQiyexiaozhaoListByPage(lsfNewsArea item)
        {
            return OfGaoxiao(5, item, "", Newest);
        }

        /// <summary>
        /// 某高校（id）近期的双选会/招聘会（未结束）
        /// </summary>
        public NewsAreaResult ByjGetGaoxiaoShuangxuanhuiJqzphListByPage(lsfNewsArea item)
        {
            // Uses the same "not over" rule as the index list, so events with a null end time
            // appear here.
            return OfGaoxiao(3, item, " and (n.cxljdzj_endtime is null or n.cxljdzj_endtime>=now())", "n.cxljdzj_starttime, n.cxljdzj_id desc");
        }

        /// <summary>
        /// 某高校（id）往期的双选会/招聘会（已结束）
        /// </summary>
        public NewsAreaResult ByjGetGaoxiaoShuangxuanhuiWqzphListByPage(lsfNewsArea item)
        {
            // endtime<now() excludes rows with a null end time, so each event appears either in
            // this list or in the recent one, never in both.
            return OfGaoxiao(3, item, " and n.cxljdzj_endtime<now()", LatestStart);
        }

        /// <summary>
        /// 校招详情（部院合）
        /// </summary>
        public NewsAreaResult ByjGetXiaozhaoInfo(lsfNewsArea item)
        {
            return GetXiaozhaoInfo(item);
        }

        /// <summary>
        /// 已发布的宣讲会分页（可按类型 type、高校 gxid、省、城市、标题关键字）
        /// </summary>
        public XuanjianghuiResult GetxuanjianghuiListByPage(lsfXuanjianghui item)
        {
            return Xuanjianghui(item);
        }

        /// <summary>
        /// 某高校（gxid）的宣讲会
        /// </summary>
        public XuanjianghuiResult ByjGetGaoxiaoXuanjianghuiListByPage(lsfXuanjianghui item)
        {
            // A university is required here, because gxid 0 would otherwise switch the university
            // filter off in Xuanjianghui.
            if (item == null || item.gxid <= 0)
            {
                return new XuanjianghuiResult { status = 30001, msg = "参数有误" };
            }
            return Xuanjianghui(item);
        }

        private static XuanjianghuiResult Xuanjianghui(lsfXuanjianghui item)
        {
            item = item ?? new lsfXuanjianghui();
            int p, size;
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            // The keyword is wrapped in % for a substring match, and a null keyword becomes "%%",
            // which matches any non-null title. Example: page 2 with size 10 gives skip 10.
            var args = new { item.gxid, item.type, province = item.province ?? "", city = item.city ?? "", kw = "%" + (item.keyword ?? "") + "%", skip = (p - 1) * size, size };
            // Only rows with state 2 are listed. gxid 0, a type of 0 or less, and an empty
            // province or city each switch their filter off. The left join keeps sessions whose
            // university row is missing, leaving gxname null.
            var where = " from jdzj_xuanjianghui x left join jdzj_gaoxiao g on g.cxljdzj_id=x.cxljdzj_gxid where x.cxljdzj_state=2 and (@gxid=0 or x.cxljdzj_gxid=@gxid) and (@type<=0 or x.cxljdzj_type=@type)"
                + " and (@province='' or x.cxljdzj_province=@province) and (@city='' or x.cxljdzj_city=@city) and x.cxljdzj_title like @kw";
            var list = SqlHelper.GetList<lsfXuanjianghui>("select x.*, g.cxljdzj_name as cxljdzj_gxname" + where + " order by x.cxljdzj_starttime desc, x.cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new XuanjianghuiResult { status = 30002, msg = "返回数据为空" };
            }
            // The count reuses the same where text and args, so the total follows the filters
            // without paging.
            return new XuanjianghuiResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*)" + where, args), dataList = list };
        }
    }
}
