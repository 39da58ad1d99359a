/*
 * Handles company sign-ups for events stored as news rows of type 3 or 8, recorded in
 * jdzj_shuangxuanhuibaoming with type 0. The company's id comes from LsfUserVipBll.LoginUid, not
 * from the request. A company signs up once per event, the event's publisher (the news row's uid)
 * lists sign-ups and sets their state, and the approved list needs no login id. Paged and detail
 * calls take AES-encrypted parameters and return dictionaries built by LsfUserBasicInfoBll.Ret,
 * while the check and sign-up take a plain model and return Result.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 企业报名资讯专区的招聘会/双选会（jdzj_shuangxuanhuibaoming，type 0），举办者审核报名
    /// </summary>
    public class LsfNewsBaomingBll
    {
        /// <summary>
        /// 报名列（b 报名、c 企业、n 活动资讯）
        /// </summary>
        private const string Cols = "select b.*, c.cxljdzj_name as cxljdzj_companyname, n.cxljdzj_title from jdzj_shuangxuanhuibaoming b join jdzj_news n on n.cxljdzj_id=b.cxljdzj_sxhid"
            + " left join jdzj_company c on c.cxljdzj_uid=b.cxljdzj_uid where b.cxljdzj_type=0";

        /// <summary>
        /// 报名分页（cond 为附加条件）
        /// </summary>
        private static Dictionary<string, object> Page(lsfNewsBaoming m, string cond, int uid)
        {
            // Shared by the publisher's list and the approved list. cond may use @uid, which is
            // bound from the uid argument.
            if (m == null || m.sxhid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int p, size;
            // Page and size are normalised here, and skip is then (page - 1) * size.
            YbhUserBll.Paging(m.page, m.pagesize, out p, out size);
            var args = new { m.sxhid, uid, skip = (p - 1) * size, size };
            var list = SqlHelper.GetList<lsfNewsBaoming>(Cols + " and b.cxljdzj_sxhid=@sxhid" + cond + " order by b.cxljdzj_id desc limit @skip,@size", args);
            if (list.Count == 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "返回数据为空");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            // The count wraps the same joined query in a subquery, so the joins and cond filter
            // the total exactly as they filter the page.
            d["count"] = SqlHelper.ScalarInt("select count(*) from (" + Cols + " and b.cxljdzj_sxhid=@sxhid" + cond + ") t", args);
            d["dataList"] = list;
            return d;
        }

        /// <summary>
        /// 当前企业是否已报名该活动（sxhid）
        /// </summary>
        public Result IsHasNewsBaoming(lsfNewsBaoming item)
        {
            if (item == null || item.sxhid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Counts only the current login's type-0 sign-ups for this event.
            int n = SqlHelper.ScalarInt("select count(*) from jdzj_shuangxuanhuibaoming where cxljdzj_type=0 and cxljdzj_sxhid=@sxhid and cxljdzj_uid=@uid", new { item.sxhid, uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? new Result { status = 10001, msg = "已报名" } : new Result { status = 30002, msg = "未报名" };
        }

        /// <summary>
        /// 企业报名招聘会/双选会（sxhid、jobids、lxr、phone）
        /// </summary>
        public Result AddNewsBaoming(lsfNewsBaoming item)
        {
            if (item == null || item.sxhid <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The event must be a news row of type 3 or 8 with state 1; any other id gives 30002.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_news where cxljdzj_id=@sxhid and cxljdzj_lx in (3,8) and cxljdzj_state=1", new { item.sxhid }) == 0)
            {
                return new Result { status = 30002, msg = "未查到数据" };
            }
            // Reuses IsHasNewsBaoming so that a second sign-up by the same company is refused with
            // 30002.
            if (IsHasNewsBaoming(item).status == 10001)
            {
                return new Result { status = 30002, msg = "已报名" };
            }
            // Null optional fields are stored as empty strings. The new row id is not returned to
            // the caller.
            SqlHelper.Insert("insert into jdzj_shuangxuanhuibaoming (cxljdzj_sxhid,cxljdzj_uid,cxljdzj_type,cxljdzj_jobids,cxljdzj_lxr,cxljdzj_phone) values (@sxhid,@uid,0,@jobids,@lxr,@phone)",
                new { item.sxhid, uid = LsfUserVipBll.LoginUid(), jobids = item.jobids ?? "", lxr = item.lxr ?? "", phone = item.phone ?? "" });
            return new Result { status = 10001, msg = "报名成功" };
        }

        /// <summary>
        /// 举办者查看本人活动的报名企业（加密参数：sxhid、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetBaomingCompanyListByPage(ParaEncrypt obj)
        {
            // The extra condition on n.cxljdzj_uid limits the list to events published by the
            // logged-in user.
            return Page(obj == null ? null : AESOperator.DecryptJson<lsfNewsBaoming>(obj.data), " and n.cxljdzj_uid=@uid", LsfUserVipBll.LoginUid());
        }

        /// <summary>
        /// 举办者设置报名状态（加密参数：id、state 1 通过 2 拒绝）
        /// </summary>
        public Dictionary<string, object> SetBaomingState(ParaEncrypt obj)
        {
            var m = obj == null ? null : AESOperator.DecryptJson<lsfNewsBaoming>(obj.data);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The join on the news row lets only the event's publisher change a sign-up. state is
            // written as sent (1 or 2, for example), and no matching row gives 30002.
            int n = SqlHelper.Execute("update jdzj_shuangxuanhuibaoming b join jdzj_news n on n.cxljdzj_id=b.cxljdzj_sxhid set b.cxljdzj_state=@state where b.cxljdzj_id=@id and b.cxljdzj_type=0 and n.cxljdzj_uid=@uid",
                new { m.id, m.state, uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 报名详情（加密参数 id）：企业、联系人、职位
        /// </summary>
        public Dictionary<string, object> GetBaomingCompanyInfo(ParaEncrypt obj)
        {
            var m = obj == null ? null : AESOperator.DecryptJson<lsfNewsBaoming>(obj.data);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The lookup uses the sign-up id alone, with no condition on the publisher or the
            // login.
            var data = SqlHelper.GetModel<lsfNewsBaoming>(Cols + " and b.cxljdzj_id=@id", new { m.id });
            if (data == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var d = LsfUserBasicInfoBll.Ret(10001, "ok");
            d["data"] = data;
            return d;
        }

        /// <summary>
        /// 双选会已通过的参会企业（加密参数：sxhid、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetBaomingShuangxuanhuiListByPage(ParaEncrypt obj)
        {
            // uid is 0 and the condition keeps only state 1, so this list is the same whoever is
            // logged in.
            return Page(obj == null ? null : AESOperator.DecryptJson<lsfNewsBaoming>(obj.data), " and b.cxljdzj_state=1", 0);
        }
    }
}
