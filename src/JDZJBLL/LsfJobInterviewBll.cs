/*
 * Manages interview invitations between a company and a job seeker. A company sends an invitation
 * for one of its own jobs, which can mark the originating application as suitable, and can later
 * edit its time and place. The seeker accepts or refuses it once through Reply. Reads go through
 * Sel, filtered so that only the two parties see a row, and the list reuses LsfJobApplyBll.Page.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 面试邀请（企业 cuid 邀请个人 uid；state：0 待回复 1 接受 2 拒绝）
    /// </summary>
    public class LsfJobInterviewBll
    {
        /// <summary>
        /// Aliases jobid to relid and adds the job name, company name and resume name. The left
        /// joins keep invitations whose job, company or resume row no longer exists.
        /// </summary>
        internal const string Sel = "select i.*,i.cxljdzj_jobid as cxljdzj_relid,j.cxljdzj_jobname,c.cxljdzj_name as cxljdzj_comname,r.cxljdzj_name from jdzj_jobinterview i left join jdzj_releasejob j on j.cxljdzj_id=i.cxljdzj_jobid left join jdzj_company c on c.cxljdzj_uid=i.cxljdzj_cuid left join jdzj_resume r on r.cxljdzj_id=i.cxljdzj_resid";

        private static JobInterviewResult Ret(int status, string msg)
        {
            return new JobInterviewResult { status = status, msg = msg };
        }

        /// <summary>
        /// 个人接受面试邀请
        /// </summary>
        public JobInterviewResult AcceptJobInterview(lsfJobInterview item)
        {
            return Reply(item, 1);
        }

        /// <summary>
        /// 个人拒绝面试邀请
        /// </summary>
        public JobInterviewResult RefuseJobInterview(lsfJobInterview item)
        {
            return Reply(item, 2);
        }

        private static JobInterviewResult Reply(lsfJobInterview item, int state)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // The state=0 condition makes a reply one-time. A second accept or refuse, or an
            // invitation sent to another uid, changes no row and gives 30002.
            int n = SqlHelper.Execute("update jdzj_jobinterview set cxljdzj_state=@state where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_state=0", new { state, item.id, item.uid });
            return n > 0 ? Ret(10001, "ok") : Ret(30002, "面试邀请不存在或已回复");
        }

        /// <summary>
        /// 企业发送面试邀请（职位须属于企业），来自投递（jaid）时该投递标为合适；msg 为新 id
        /// </summary>
        public JobInterviewResult Insert(lsfJobInterview item)
        {
            if (item == null || item.uid <= 0 || item.cuid <= 0 || item.relid <= 0 || string.IsNullOrEmpty(item.mstime))
            {
                return Ret(30001, "参数有误");
            }
            // The job must belong to the inviting company.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_id=@relid and cxljdzj_uid=@cuid", new { item.relid, item.cuid }) <= 0)
            {
                return Ret(30002, "职位不存在");
            }
            // Null address, contact, phone and content are stored as empty strings; mstime is
            // required by the check above.
            int id = SqlHelper.Insert("insert into jdzj_jobinterview (cxljdzj_uid,cxljdzj_cuid,cxljdzj_jobid,cxljdzj_resid,cxljdzj_jaid,cxljdzj_mstime,cxljdzj_address,cxljdzj_lxr,cxljdzj_phone,cxljdzj_content) values (@uid,@cuid,@relid,@resid,@jaid,@mstime,@address,@lxr,@phone,@content)",
                new { item.uid, item.cuid, item.relid, item.resid, item.jaid, item.mstime, address = item.address ?? "", lxr = item.lxr ?? "", phone = item.phone ?? "", content = item.content ?? "" });
            // Marks the linked application as suitable (state 2) only when jaid is that company's
            // application. A jaid of 0 or another company's id updates nothing, and the invitation
            // is still kept.
            SqlHelper.Execute("update jdzj_jobapply set cxljdzj_state=2 where cxljdzj_id=@jaid and cxljdzj_cuid=@cuid", new { item.jaid, item.cuid });
            return Ret(10001, id.ToString());
        }

        /// <summary>
        /// 发送面试邀请v2：同一职位对同一人有待回复的邀请时不再发送
        /// </summary>
        public JobInterviewResult InsertV2(lsfJobInterview item)
        {
            // Only pending (state 0) invitations block a new one, so another may be sent after the
            // seeker answers. A null item skips this check, and Insert then returns 30001.
            if (item != null && SqlHelper.ScalarInt("select count(*) from jdzj_jobinterview where cxljdzj_uid=@uid and cxljdzj_cuid=@cuid and cxljdzj_jobid=@relid and cxljdzj_state=0", new { item.uid, item.cuid, item.relid }) > 0)
            {
                return Ret(30003, "已发送过面试邀请");
            }
            return Insert(item);
        }

        /// <summary>
        /// 面试邀请详情（双方本人可看）
        /// </summary>
        public Dictionary<string, object> GetJobInterview(lsfJobInterview item)
        {
            int me = LsfUserVipBll.LoginUid();
            // Only the invited seeker or the inviting company gets the row.
            var m = item == null ? null : SqlHelper.GetModel<lsfJobInterview>(Sel + " where i.cxljdzj_id=@id and (i.cxljdzj_uid=@me or i.cxljdzj_cuid=@me)", new { item.id, me });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["data"] = m;
            return r;
        }

        /// <summary>
        /// 企业修改面试时间、地点、联系人与说明
        /// </summary>
        public JobInterviewResult UpdateJobInterview(lsfJobInterview item)
        {
            if (item == null || item.id <= 0 || item.cuid <= 0 || string.IsNullOrEmpty(item.mstime))
            {
                return Ret(30001, "参数有误");
            }
            // The state is left as it is, so an answered invitation keeps its answer after the
            // edit. cuid must match.
            int n = SqlHelper.Execute("update jdzj_jobinterview set cxljdzj_mstime=@mstime,cxljdzj_address=@address,cxljdzj_lxr=@lxr,cxljdzj_phone=@phone,cxljdzj_content=@content where cxljdzj_id=@id and cxljdzj_cuid=@cuid",
                new { item.mstime, address = item.address ?? "", lxr = item.lxr ?? "", phone = item.phone ?? "", content = item.content ?? "", item.id, item.cuid });
            return n > 0 ? Ret(10001, "ok") : Ret(30002, "面试邀请不存在");
        }

        /// <summary>
        /// 个人 uid 收到或企业 cuid 发出的面试邀请
        /// </summary>
        public Dictionary<string, object> GetJobInterviewList(lsfJobInterview item)
        {
            if (item == null || (item.uid <= 0 && item.cuid <= 0))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // A uid or cuid of 0 switches off that filter. With both set, only invitations between
            // that pair are listed.
            return LsfJobApplyBll.Page<lsfJobInterview>(Sel + " where (@uid=0 or i.cxljdzj_uid=@uid) and (@cuid=0 or i.cxljdzj_cuid=@cuid) order by i.cxljdzj_id desc",
                new Dictionary<string, object> { { "uid", item.uid }, { "cuid", item.cuid } }, item.page, item.pagesize);
        }
    }
}
