/*
 * Loads a resume for viewing and, when it is opened from an application, records that the company
 * has seen it.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 查看高清简历
    /// </summary>
    public class LsfVResumeBll
    {
        /// <summary>
        /// 简历详情；从投递（jaID）打开时，该投递的企业查看后标为已查看
        /// </summary>
        public lsfVResume GetSelect(int uid, int id, int jaID, int kzid)
        {
            var resume = new LsfResumeBll().GetSelect(uid, id);
            // Nothing is marked when the resume was not found or no application id came in.
            if (resume != null && jaID > 0)
            {
                // The update changes a row only if it matches the application, this resume, the
                // logged-in company and the unread state 0. A second view, or a view by another
                // company, changes nothing.
                SqlHelper.Execute("update jdzj_jobapply set cxljdzj_state=1 where cxljdzj_id=@jaID and cxljdzj_resid=@id and cxljdzj_cuid=@cuid and cxljdzj_state=0", new { jaID, id, cuid = LsfUserVipBll.LoginUid() });
            }
            // The resume is returned whether or not a row was marked.
            return resume;
        }
    }
}
