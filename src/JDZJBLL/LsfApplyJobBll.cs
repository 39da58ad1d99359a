/*
 * Reads a company uid's interview invitations: GetCount counts jdzj_jobinterview rows, and GetList
 * pages them through LsfJobInterviewBll.Sel with the newest interview time first. GetaJobApplyInfo
 * instead counts jdzj_jobapply rows for one resume and company.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 约面（企业 uid 发出的面试邀请）
    /// </summary>
    public class LsfApplyJobBll
    {
        /// <summary>
        /// 约面列表，无数据返回 null
        /// </summary>
        public ApplyJobResult GetList(ParaApplyJob item)
        {
            // A non-positive page or pagesize falls back to 1 or 10; page 2 with pagesize 10 gives
            // skip 10.
            int page = item.page <= 0 ? 1 : item.page, pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            var args = new { item.uid, skip = (page - 1) * pagesize, take = pagesize };
            // Counting first lets an empty result return null without running the page query.
            int count = GetCount(item);
            if (count <= 0)
            {
                return null;
            }
            return new ApplyJobResult { status = 10001, msg = "ok", count = count, dataList = SqlHelper.GetList<lsfJobInterview>(LsfJobInterviewBll.Sel + " where i.cxljdzj_cuid=@uid order by i.cxljdzj_mstime desc,i.cxljdzj_id desc limit @skip,@take", args) };
        }

        /// <summary>
        /// 约面数
        /// </summary>
        public int GetCount(ParaApplyJob item)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_jobinterview where cxljdzj_cuid=@uid", new { item.uid });
        }

        /// <summary>
        /// 简历 resid 投递给企业 uid 的次数
        /// </summary>
        public int GetaJobApplyInfo(ParaApplyJob item)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_jobapply where cxljdzj_cuid=@uid and cxljdzj_resid=@resid", new { item.uid, item.resid });
        }
    }
}
