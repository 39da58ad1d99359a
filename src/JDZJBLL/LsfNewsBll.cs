/*
 * Business logic for the news areas. Each public method fixes an lx value, a where fragment and a
 * sort order, then hands keyword, paging and named SQL parameters to YbhNewsBll.List or
 * YbhNewsBll.Info, or writes jdzj_news rows through SqlHelper. Encrypted requests are first turned
 * into lsfNews by Para. Dict converts list and detail results into the shared status dictionary.
 * All writes go through Save, which takes the author uid from the current token, so an edit only
 * reaches a row owned by that user with the same lx. Methods that take plain models return
 * NewsResult directly instead of a dictionary.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfAuthHelp;
using LsfComm;

namespace JDZJBLL.News
{
    /// <summary>
    /// 资讯专区：教职工招聘、双选会、灯塔招聘、我的校招、好文专区、500 强资讯
    /// </summary>
    public class LsfNewsBll
    {
        /// <summary>
        /// Default order is the highest row id first; most lists below use it.
        /// </summary>
        private const string Newest = "n.cxljdzj_id desc";

        /// <summary>
        /// 省/城市条件（args 中 province、city 为空时不限）
        /// </summary>
        private const string AreaCond = " and (@province='' or n.cxljdzj_province=@province) and (@city='' or n.cxljdzj_city=@city)";

        /// <summary>
        /// 资讯结果转为字典
        /// </summary>
        private static Dictionary<string, object> Dict(NewsResult r)
        {
            // Starts from the shared status/msg dictionary. count and dataList are added only when
            // a list came back, and data only when a single record did, so an empty result carries
            // just status and msg.
            var d = LsfUserBasicInfoBll.Ret(r.status, r.msg);
            if (r.dataList != null)
            {
                d["count"] = r.count;
                d["dataList"] = r.dataList;
            }
            if (r.data != null)
            {
                d["data"] = r.data;
            }
            return d;
        }

        /// <summary>
        /// 解密参数（加密 JSON 为 lsfNews 的字段）
        /// </summary>
        private static lsfNews Para(ParaEncrypt obj)
        {
            // A null wrapper yields null instead of throwing. Callers treat null as bad
            // parameters, or fall back to an empty lsfNews or to id 0.
            return obj == null ? null : AESOperator.DecryptJson<lsfNews>(obj.data);
        }

        private static Dictionary<string, object> Args(string province, string city)
        {
            // Null province or city become empty strings. The @province='' and @city='' tests in
            // AreaCond then switch the filter off, instead of comparing with NULL, which would
            // match no rows.
            return new Dictionary<string, object> { { "province", province ?? "" }, { "city", city ?? "" } };
        }

        /// <summary>
        /// 某类资讯分页（加密参数：keyword、province、city、page、pagesize）
        /// </summary>
        private static Dictionary<string, object> ListOf(int lx, ParaEncrypt obj, string order)
        {
            var m = Para(obj);
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Every list built here shares AreaCond. For example, a province set with a null city
            // filters on province only.
            return Dict(YbhNewsBll.List(lx, AreaCond, order, m.keyword, m.page, m.pagesize, Args(m.province, m.city)));
        }

        /// <summary>
        /// 新增（id 为 0）或编辑本人的某类资讯，直接发布
        /// </summary>
        private static Dictionary<string, object> Save(int lx, lsfNews m)
        {
            // Title is the only required field. Other text fields default to empty strings, and
            // blank start or end times become null.
            if (m == null || string.IsNullOrWhiteSpace(m.title))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The uid is read from the current token rather than from the payload, and it is bound
            // into both the insert and the update.
            var args = new
            {
                m.id, lx, uid = GenerateToken.GetTokenModel("").id, m.title, content = m.content ?? "", pic = m.pic ?? "", address = m.address ?? "",
                province = m.province ?? "", city = m.city ?? "", starttime = string.IsNullOrEmpty(m.starttime) ? null : m.starttime, endtime = string.IsNullOrEmpty(m.endtime) ? null : m.endtime
            };
            // An id of 0 or below means a new row. Insert returns the new id, which is sent back
            // as msg.
            if (m.id <= 0)
            {
                int id = SqlHelper.Insert("insert into jdzj_news (cxljdzj_uid,cxljdzj_lx,cxljdzj_title,cxljdzj_content,cxljdzj_pic,cxljdzj_address,cxljdzj_province,cxljdzj_city,cxljdzj_starttime,cxljdzj_endtime)"
                    + " values (@uid,@lx,@title,@content,@pic,@address,@province,@city,@starttime,@endtime)", args);
                return LsfUserBasicInfoBll.Ret(10001, id.ToString());
            }
            // The where clause also matches lx and uid. Editing a row owned by another user, or a
            // row with a different lx, changes nothing and returns 30002.
            int n = SqlHelper.Execute("update jdzj_news set cxljdzj_title=@title,cxljdzj_content=@content,cxljdzj_pic=@pic,cxljdzj_address=@address,cxljdzj_province=@province,cxljdzj_city=@city,"
                + "cxljdzj_starttime=@starttime,cxljdzj_endtime=@endtime where cxljdzj_id=@id and cxljdzj_lx=@lx and cxljdzj_uid=@uid", args);
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, m.id.ToString()) : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 新闻资讯列表（按分类），无数据时返回 null
        /// </summary>
        public NewsResult GetListByPage(ParaNews item)
        {
            if (item == null)
            {
                // A null item returns null rather than a status dictionary.
                return null;
            }
            // lx is fixed at 1; a typeid of 0 turns the category filter off.
            var r = YbhNewsBll.List(1, " and (@typeid=0 or n.cxljdzj_typeid=@typeid)", Newest, item.keyword, item.page, item.pagesize, new Dictionary<string, object> { { "typeid", item.typeid } });
            // Any status other than 10001 reaches the caller as null, including an empty page.
            return r.status == 10001 ? r : null;
        }

        /// <summary>
        /// 教职工招聘列表（可按省、城市）
        /// </summary>
        public NewsResult GetJiaozhigongZhaopinListByPage(lsfNewsArea item)
        {
            // A null item is replaced by an empty model, so keyword, paging and area come from
            // that model's field values.
            item = item ?? new lsfNewsArea();
            return YbhNewsBll.List(2, AreaCond, Newest, item.keyword, item.page, item.pagesize, Args(item.province, item.city));
        }

        /// <summary>
        /// 部院合招聘列表：教职工招聘，推荐的在前
        /// </summary>
        public NewsResult ByjGetJiaozhigongZhaopinListByPage(lsfNewsArea item)
        {
            item = item ?? new lsfNewsArea();
            // Rows with a higher cxljdzj_tuijian come first, with the newest id breaking ties.
            return YbhNewsBll.List(2, AreaCond, "n.cxljdzj_tuijian desc, n.cxljdzj_id desc", item.keyword, item.page, item.pagesize, Args(item.province, item.city));
        }

        /// <summary>
        /// 教职工招聘详情
        /// </summary>
        public NewsResult GetJiaozhigongZhaopinInfo(lsfNewsArea item)
        {
            // A null item asks Info for id 0.
            return YbhNewsBll.Info(item == null ? 0 : item.id, 2);
        }

        /// <summary>
        /// 双选会列表（举办时间近的在前）
        /// </summary>
        public Dictionary<string, object> GetShuangxuanhuiListByPage(ParaEncrypt obj)
        {
            // Sorted by start time, latest first, then by id.
            return ListOf(3, obj, "n.cxljdzj_starttime desc, n.cxljdzj_id desc");
        }

        /// <summary>
        /// 双选会详情（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetShuangxuanhuiInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            return Dict(YbhNewsBll.Info(m == null ? 0 : m.id, 3));
        }

        /// <summary>
        /// 新增双选会（加密参数：title、content、pic、address、province、city、starttime、endtime）
        /// </summary>
        public Dictionary<string, object> AddShuangxuanhui(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m != null)
            {
                // Forces id 0 so that Save always takes the insert branch, even if the payload
                // carried an id.
                m.id = 0;
            }
            return Save(3, m);
        }

        /// <summary>
        /// 编辑本人的双选会（加密参数同新增，另带 id）
        /// </summary>
        public Dictionary<string, object> EditShuangxuanhui(ParaEncrypt obj)
        {
            var m = Para(obj);
            // Requires a positive id, so this call can never fall into Save's insert branch.
            return m == null || m.id <= 0 ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : Save(3, m);
        }

        /// <summary>
        /// 灯塔招聘列表
        /// </summary>
        public Dictionary<string, object> GetGongzhaoListByPage(ParaEncrypt obj)
        {
            return ListOf(4, obj, Newest);
        }

        /// <summary>
        /// 灯塔招聘详情
        /// </summary>
        public Dictionary<string, object> GetGongzhaoInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            return Dict(YbhNewsBll.Info(m == null ? 0 : m.id, 4));
        }

        /// <summary>
        /// 编辑灯塔招聘（id 为 0 时新增）
        /// </summary>
        public Dictionary<string, object> EditGongzhaoInfo(ParaEncrypt obj)
        {
            // There is no id check here. An id of 0 or below inserts a row; otherwise the caller's
            // own row is edited.
            return Save(4, Para(obj));
        }

        /// <summary>
        /// 我的校招列表
        /// </summary>
        public Dictionary<string, object> GetMyXiaozhaoListByPage(ParaEncrypt obj)
        {
            // A missing payload still lists rows; only the token uid restricts them.
            var m = Para(obj) ?? new lsfNews();
            var args = new Dictionary<string, object> { { "uid", GenerateToken.GetTokenModel("").id } };
            return Dict(YbhNewsBll.List(5, " and n.cxljdzj_uid=@uid", Newest, m.keyword, m.page, m.pagesize, args));
        }

        /// <summary>
        /// 删除我的校招（加密参数 id）
        /// </summary>
        public Dictionary<string, object> DelMyXiaozhao(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Matching lx 5 and the token uid means only the caller's own rows with that lx can be
            // deleted. When no row matches, the method returns 30002.
            int n = SqlHelper.Execute("delete from jdzj_news where cxljdzj_id=@id and cxljdzj_lx=5 and cxljdzj_uid=@uid", new { m.id, uid = GenerateToken.GetTokenModel("").id });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 我的校招详情（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetMyXiaozhaoInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            return Dict(YbhNewsBll.Info(m == null ? 0 : m.id, 5, GenerateToken.GetTokenModel("").id));
        }

        /// <summary>
        /// 新增（须可发布校招）或编辑我的校招
        /// </summary>
        public Dictionary<string, object> AddOrEditMyXiaozhao(ParaEncrypt obj)
        {
            var m = Para(obj);
            // Only new rows (id 0 or below) pass the publish-permission check. Edits and a null
            // payload skip it, and Save then rejects the null payload.
            if (m != null && m.id <= 0)
            {
                var can = new LsfUserVipBll().CanOrNotPublishMyXiaozhao();
                // When the check's status is not 10001, its dictionary is returned unchanged.
                if ((int)can["status"] != 10001)
                {
                    return can;
                }
            }
            return Save(5, m);
        }

        /// <summary>
        /// 好文专区列表
        /// </summary>
        public Dictionary<string, object> GetHaowenListByPage(ParaNewsDetail obj)
        {
            obj = obj ?? new ParaNewsDetail();
            // This list has no area filter and no extra SQL parameters; recommended rows come
            // first.
            return Dict(YbhNewsBll.List(6, "", "n.cxljdzj_tuijian desc, n.cxljdzj_id desc", obj.keyword, obj.page, obj.pagesize, new Dictionary<string, object>()));
        }

        /// <summary>
        /// 好文专区详情（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetHaowenInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            return Dict(YbhNewsBll.Info(m == null ? 0 : m.id, 6));
        }

        /// <summary>
        /// 按请求参数查资讯：lx（默认 1）、typeid、is500q、city、keyword
        /// </summary>
        public NewsResult GetNewsByList(lsfNews item)
        {
            item = item ?? new lsfNews();
            // province is always empty, so only city can filter here. An is500q of 0 means no
            // restriction; any other value keeps only rows flagged 1.
            var args = new Dictionary<string, object> { { "typeid", item.typeid }, { "is500q", item.is500q }, { "province", "" }, { "city", item.city ?? "" } };
            // lx falls back to 1 when it is not positive, and the type and 500q conditions are
            // prepended to AreaCond.
            return YbhNewsBll.List(item.lx > 0 ? item.lx : 1, " and (@typeid=0 or n.cxljdzj_typeid=@typeid) and (@is500q=0 or n.cxljdzj_is500q=1)" + AreaCond, Newest, item.keyword, item.page, item.pagesize, args);
        }

        /// <summary>
        /// 校招专区详情
        /// </summary>
        public NewsResult GetXiaozhaoNewsInfo(lsfNews item)
        {
            return YbhNewsBll.Info(item == null ? 0 : item.id, 5);
        }

        /// <summary>
        /// 校招推荐：推荐的在前，再按浏览数
        /// </summary>
        public Dictionary<string, object> GetXiaozhaoTjList(lsfNews item)
        {
            item = item ?? new lsfNews();
            // Recommended rows come first, then rows with more hits, then the newest id.
            return Dict(YbhNewsBll.List(5, AreaCond, "n.cxljdzj_tuijian desc, n.cxljdzj_hits desc, n.cxljdzj_id desc", item.keyword, item.page, item.pagesize, Args(item.province, item.city)));
        }
    }
}
