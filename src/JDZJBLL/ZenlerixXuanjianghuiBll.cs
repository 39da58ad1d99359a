/*
 * Serves campus talk events from jdzj_xuanjianghui, joined to jdzj_gaoxiao for the school name.
 * Public lists and details add the Published condition (state 2), and the My variants restrict to
 * rows owned by the logged-in uid. Lists go through List and Page, details through Info and saves
 * through Save. Page and Rows are also used by the job classes and build the shared reply: 10001
 * with data, 30001 for bad parameters, 30002 for no data. Encrypted methods decrypt their input
 * with Para; the others take the model directly.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;
using ZenlerixAuthHelp;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 宣讲会/选拔会（云宣讲会、双选会、直播宣讲会）：浏览、发布与管理
    /// </summary>
    public class ZenlerixXuanjianghuiBll
    {
        /// <summary>
        /// 宣讲会列（x 宣讲会，g 高校）
        /// </summary>
        private const string Select = "select x.*, g.cxljdzj_name as cxljdzj_gxname ";

        /// <summary>
        /// Ends with "where ", so callers append the condition.
        /// </summary>
        private const string From = "from jdzj_xuanjianghui x left join jdzj_gaoxiao g on g.cxljdzj_id=x.cxljdzj_gxid where ";

        private const string Published = "x.cxljdzj_state=2";

        private const string Order = " order by x.cxljdzj_starttime desc, x.cxljdzj_id desc";

        /// <summary>
        /// 列表结果：有数据时 10001 带 dataList，否则 30002
        /// </summary>
        internal static Dictionary<string, object> Rows<T>(List<T> list)
        {
            // An empty list gives 30002 rather than an empty 10001 reply.
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            d["dataList"] = list;
            return d;
        }

        /// <summary>
        /// 分页查询：select 列、from 起的条件与排序分开给出，返回 count 与 dataList
        /// </summary>
        internal static Dictionary<string, object> Page<T>(string select, string from, string order, Dictionary<string, object> args, int page, int pagesize) where T : new()
        {
            int p, size;
            // p and size come from YbhUserBll.Paging. skip is the row offset, e.g. page 3 with
            // size 10 skips 20 rows.
            YbhUserBll.Paging(page, pagesize, out p, out size);
            args["skip"] = (p - 1) * size;
            args["size"] = size;
            var list = SqlHelper.GetList<T>(select + from + order + " limit @skip,@size", args);
            // An empty page returns 30002 with no count, even when earlier pages had rows.
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            // The count uses the same from clause and args, so the total follows the same filters;
            // skip and size are simply not used in that query.
            d["count"] = SqlHelper.ScalarInt("select count(*) " + from, args);
            d["dataList"] = list;
            return d;
        }

        private static zenlerixXuanjianghui Para(ParaEncrypt obj)
        {
            return obj == null ? null : AESOperator.DecryptJson<zenlerixXuanjianghui>(obj.data);
        }

        /// <summary>
        /// 宣讲会分页：cond 为条件，args 另含 type、gxid、kw
        /// </summary>
        private static Dictionary<string, object> List(zenlerixXuanjianghui m, string cond)
        {
            m = m ?? new zenlerixXuanjianghui();
            // uid is always supplied so that a condition may use @uid. An empty keyword gives the
            // pattern %%, which matches every non-null title.
            var args = new Dictionary<string, object> { { "type", m.type }, { "gxid", m.gxid }, { "uid", LsfUserVipBll.LoginUid() }, { "kw", "%" + (m.keyword ?? "") + "%" } };
            // A gxid of 0 means any school; @type has an effect only when cond uses it.
            return Page<zenlerixXuanjianghui>(Select, From + cond + " and (@gxid=0 or x.cxljdzj_gxid=@gxid) and x.cxljdzj_title like @kw", Order, args, m.page, m.pagesize);
        }

        /// <summary>
        /// 单条：cond 为附加条件；published 为真时浏览数加一
        /// </summary>
        private static Dictionary<string, object> Info(int id, string cond, bool published)
        {
            // An id of 0 or less is rejected before any query.
            if (id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = new { id, uid = LsfUserVipBll.LoginUid() };
            var m = SqlHelper.GetModel<zenlerixXuanjianghui>(Select + From + "x.cxljdzj_id=@id and " + cond, args);
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // Both the database row and the returned model are incremented, so the caller sees the
            // new hit count.
            if (published)
            {
                SqlHelper.Execute("update jdzj_xuanjianghui set cxljdzj_hits=cxljdzj_hits+1 where cxljdzj_id=@id", args);
                m.hits++;
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            d["data"] = m;
            return d;
        }

        /// <summary>
        /// 新增（id 为 0）或编辑本人的宣讲会，state 为保存后的状态
        /// </summary>
        private static Dictionary<string, object> Save(zenlerixXuanjianghui m, int state)
        {
            if (m == null || string.IsNullOrWhiteSpace(m.title))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // An empty start or end time is sent as null rather than as an empty string; other
            // text fields default to empty.
            var args = new
            {
                m.id, uid = LsfUserVipBll.LoginUid(), m.gxid, m.type, m.title, companyname = m.companyname ?? "", pic = m.pic ?? "", content = m.content ?? "", address = m.address ?? "", province = m.province ?? "", city = m.city ?? "",
                url = m.url ?? "", starttime = string.IsNullOrEmpty(m.starttime) ? null : m.starttime, endtime = string.IsNullOrEmpty(m.endtime) ? null : m.endtime, state
            };
            if (m.id <= 0)
            {
                int id = SqlHelper.Insert("insert into jdzj_xuanjianghui (cxljdzj_uid,cxljdzj_gxid,cxljdzj_type,cxljdzj_title,cxljdzj_companyname,cxljdzj_pic,cxljdzj_content,cxljdzj_address,cxljdzj_province,cxljdzj_city,cxljdzj_url,cxljdzj_starttime,cxljdzj_endtime,cxljdzj_state)"
                    + " values (@uid,@gxid,@type,@title,@companyname,@pic,@content,@address,@province,@city,@url,@starttime,@endtime,@state)", args);
                // For a new row, the message carries the new id.
                return LsfUserBasicInfoBll.Ret(10001, id.ToString());
            }
            // Editing matches on the owner as well as the id, so another user's event is not
            // changed and the reply is 30002. The state is overwritten on every edit.
            int n = SqlHelper.Execute("update jdzj_xuanjianghui set cxljdzj_gxid=@gxid,cxljdzj_type=@type,cxljdzj_title=@title,cxljdzj_companyname=@companyname,cxljdzj_pic=@pic,cxljdzj_content=@content,cxljdzj_address=@address,"
                + "cxljdzj_province=@province,cxljdzj_city=@city,cxljdzj_url=@url,cxljdzj_starttime=@starttime,cxljdzj_endtime=@endtime,cxljdzj_state=@state where cxljdzj_id=@id and cxljdzj_uid=@uid", args);
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, m.id.ToString()) : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 已发布的选拔会分页（加密参数：type、gxid、keyword、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetListByPage(ParaEncrypt obj)
        {
            var m = Para(obj);
            // Missing parameters give 30001 here, while the My list accepts them and uses
            // defaults.
            return m == null ? LsfUserBasicInfoBll.Ret(30001, "参数有误") : List(m, Published + " and x.cxljdzj_type=@type");
        }

        /// <summary>
        /// 允许/禁止报名本人的选拔会（加密参数：id、status 1 允许 0 禁止）
        /// </summary>
        public Dictionary<string, object> EditStatus(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Any status other than 1 is stored as 0.
            int n = SqlHelper.Execute("update jdzj_xuanjianghui set cxljdzj_status=@status where cxljdzj_id=@id and cxljdzj_uid=@uid", new { m.id, status = m.status == 1 ? 1 : 0, uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 新增或编辑选拔会，直接发布
        /// </summary>
        public Dictionary<string, object> AddOrEditXuanjianghui(ParaEncrypt obj)
        {
            // Saves with state 2, the Published value, so the event is listed at once.
            return Save(Para(obj), 2);
        }

        /// <summary>
        /// 已发布的选拔会详情（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetXuanjianghuiInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            // Missing parameters give id 0, which Info answers with 30001.
            return Info(m == null ? 0 : m.id, Published, true);
        }

        /// <summary>
        /// 我发布的选拔会（各状态；加密参数：type、keyword、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetMyXuanjianghuiListByPage(ParaEncrypt obj)
        {
            return List(Para(obj), "x.cxljdzj_uid=@uid");
        }

        /// <summary>
        /// 删除我发布的选拔会（加密参数 id）
        /// </summary>
        public Dictionary<string, object> DelMyXuanjianghui(ParaEncrypt obj)
        {
            var m = Para(obj);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int n = SqlHelper.Execute("delete from jdzj_xuanjianghui where cxljdzj_id=@id and cxljdzj_uid=@uid", new { m.id, uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 我发布的选拔会详情（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GetMyXuanjianghuiInfo(ParaEncrypt obj)
        {
            var m = Para(obj);
            return Info(m == null ? 0 : m.id, "x.cxljdzj_uid=@uid", false);
        }

        /// <summary>
        /// 发布（新增须可发布）或编辑我的选拔会：state 0 存草稿，其余提交审核
        /// </summary>
        public Dictionary<string, object> AddOrEditMyXuanjianghui(ParaEncrypt obj)
        {
            var m = Para(obj);
            // Only a new event (id 0 or less) needs a valid membership; editing an existing one
            // skips the check.
            if (m != null && m.id <= 0)
            {
                var can = new ZenlerixUserVipBll().CanOrNotPublishMyXuanjianghui(obj);
                if ((int)can["status"] != 10001)
                {
                    return can;
                }
            }
            // A null m reaches Save, which returns 30001. Any nonzero state is stored as 1, never
            // 2, so these saves are not published directly.
            return Save(m, m == null || m.state == 0 ? 0 : 1);
        }

        /// <summary>
        /// 云宣讲会列表（gxid、keyword、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetYunxuanjianhuiByList(zenlerixXuanjianghui obj)
        {
            return List(obj, Published + " and x.cxljdzj_type=0");
        }

        /// <summary>
        /// 云宣讲会详情
        /// </summary>
        public Dictionary<string, object> GetYunxuanjianghuiInfo(zenlerixXuanjianghui obj)
        {
            return Info(obj == null ? 0 : obj.id, Published + " and x.cxljdzj_type=0", true);
        }

        /// <summary>
        /// 精品云宣讲会（推荐的）
        /// </summary>
        public Dictionary<string, object> GetrmYunxuanjianghuiList1()
        {
            // A fresh model gives default paging and no school or keyword filter.
            return List(new zenlerixXuanjianghui(), Published + " and x.cxljdzj_type=0 and x.cxljdzj_tuijian=1");
        }

        /// <summary>
        /// 直播专享：直播宣讲会
        /// </summary>
        public Dictionary<string, object> GetzxYunxuanjianghuiList()
        {
            return List(new zenlerixXuanjianghui(), Published + " and x.cxljdzj_type=2");
        }

        /// <summary>
        /// 某类已发布宣讲会分页（type、gxid、keyword、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetXuanjianhuiByList(zenlerixXuanjianghui item)
        {
            return List(item, Published + " and x.cxljdzj_type=@type");
        }

        /// <summary>
        /// 已发布宣讲会详情（任一类型）
        /// </summary>
        public Dictionary<string, object> GetxuanjianghuiInfo(zenlerixXuanjianghui item)
        {
            return Info(item == null ? 0 : item.id, Published, true);
        }

        /// <summary>
        /// 尚未结束的已发布宣讲会（各类型；gxid、keyword、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetXuanjianghuiList(zenlerixXuanjianghui item)
        {
            // An event with no end time counts as not yet ended.
            return List(item, Published + " and (x.cxljdzj_endtime is null or x.cxljdzj_endtime>=now())");
        }

        /// <summary>
        /// 举办过已发布宣讲会的高校（gxid、gxname）
        /// </summary>
        public Dictionary<string, object> GetGxList(zenlerixXuanjianghui item)
        {
            // The item argument is not used. The inner join leaves out events whose school row is
            // missing from jdzj_gaoxiao.
            return Rows(SqlHelper.GetList<zenlerixXuanjianghui>("select distinct g.cxljdzj_id as cxljdzj_gxid, g.cxljdzj_name as cxljdzj_gxname from jdzj_xuanjianghui x join jdzj_gaoxiao g on g.cxljdzj_id=x.cxljdzj_gxid where x.cxljdzj_state=2 order by g.cxljdzj_id"));
        }
    }
}
