/*
 * Records and lists students' applications to jobs that companies brought to a campus event. A
 * student applies through AddXiaozhaoJobApply, which finds the company whose approved registration
 * for the event lists the job and files the application under that company. Students list or
 * delete their own applications, and companies list the ones sent to them for one event. Encrypted
 * parameters are decrypted by Para, and lists go through the shared Page helper.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 学生投递活动（招聘会/双选会/宣讲会）上的校招职位，content 为投诉/说明
    /// </summary>
    public class ZenlerixXiaozhaoJobApplyBll
    {
        /// <summary>
        /// 投递列（a 投递、j 职位、c 企业、b 学生基本信息）
        /// </summary>
        private const string Select = "select a.*, j.cxljdzj_jobname, c.cxljdzj_name as cxljdzj_companyname, b.cxljdzj_name ";

        /// <summary>
        /// Ends with "where ", so every caller must append a condition.
        /// </summary>
        private const string From = "from jdzj_xiaozhaojobapply a left join jdzj_releasejob j on j.cxljdzj_id=a.cxljdzj_jobid left join jdzj_company c on c.cxljdzj_uid=a.cxljdzj_cuid"
            + " left join jdzj_userbasicinfo b on b.cxljdzj_uid=a.cxljdzj_uid where ";

        private static zenlerixXiaozhaoJobApply Para(ParaEncrypt obj)
        {
            // A null wrapper gives null, which callers treat as bad parameters or as default
            // paging.
            return obj == null ? null : AESOperator.DecryptJson<zenlerixXiaozhaoJobApply>(obj.data);
        }

        /// <summary>
        /// 本人的投递与投诉（加密参数：page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetGerenToudiList(ParaEncrypt item)
        {
            // With no parameters, the default page and pagesize are passed on to the paging
            // helper.
            var m = Para(item) ?? new zenlerixXiaozhaoJobApply();
            var args = new Dictionary<string, object> { { "uid", LsfUserVipBll.LoginUid() } };
            return ZenlerixXuanjianghuiBll.Page<zenlerixXiaozhaoJobApply>(Select, From + "a.cxljdzj_uid=@uid", " order by a.cxljdzj_id desc", args, m.page, m.pagesize);
        }

        /// <summary>
        /// 删除本人的投递（加密参数 id）
        /// </summary>
        public Dictionary<string, object> GerenDelete(ParaEncrypt item)
        {
            var m = Para(item);
            if (m == null || m.id <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Matches on the logged-in user as well as the id, so another user's id deletes
            // nothing and gives 30002.
            int n = SqlHelper.Execute("delete from jdzj_xiaozhaojobapply where cxljdzj_id=@id and cxljdzj_uid=@uid", new { m.id, uid = LsfUserVipBll.LoginUid() });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "删除成功") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }

        /// <summary>
        /// 企业收到的某活动上的学生投递（加密参数：type、nid、page、pagesize）
        /// </summary>
        public Dictionary<string, object> GetResumeListByPage(ParaEncrypt item)
        {
            var m = Para(item);
            if (m == null || m.nid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The company is always the logged-in user; type and nid pick the event.
            var args = new Dictionary<string, object> { { "cuid", LsfUserVipBll.LoginUid() }, { "type", m.type }, { "nid", m.nid } };
            return ZenlerixXuanjianghuiBll.Page<zenlerixXiaozhaoJobApply>(Select, From + "a.cxljdzj_cuid=@cuid and a.cxljdzj_type=@type and a.cxljdzj_nid=@nid", " order by a.cxljdzj_id desc", args, m.page, m.pagesize);
        }

        /// <summary>
        /// 学生投递活动上的职位（type、nid、jobid、content）；职位须是企业为该活动报名带来的
        /// </summary>
        public Dictionary<string, object> AddXiaozhaoJobApply(zenlerixXiaozhaoJobApply item)
        {
            if (item == null || item.nid <= 0 || item.jobid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var args = new { item.type, item.nid, item.jobid, uid = LsfUserVipBll.LoginUid(), content = item.content ?? "" };
            // The job must belong to the registering company and appear in its comma-separated
            // cxljdzj_jobids, and the registration must have state 1. That company's uid becomes
            // the application's cxljdzj_cuid.
            int cuid = SqlHelper.ScalarInt("select b.cxljdzj_uid from jdzj_shuangxuanhuibaoming b join jdzj_releasejob j on j.cxljdzj_uid=b.cxljdzj_uid and find_in_set(j.cxljdzj_id, b.cxljdzj_jobids)"
                + " where b.cxljdzj_type=@type and b.cxljdzj_sxhid=@nid and b.cxljdzj_state=1 and j.cxljdzj_id=@jobid limit 1", args);
            if (cuid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // When insert ignore skips the row, for example on a duplicate key, n is 0 and the
            // reply is 已投递.
            int n = SqlHelper.Execute("insert ignore into jdzj_xiaozhaojobapply (cxljdzj_type,cxljdzj_nid,cxljdzj_jobid,cxljdzj_cuid,cxljdzj_uid,cxljdzj_content) values (@type,@nid,@jobid,@cuid,@uid,@content)",
                new { args.type, args.nid, args.jobid, cuid, args.uid, args.content });
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "投递成功") : LsfUserBasicInfoBll.Ret(30002, "已投递");
        }
    }
}
