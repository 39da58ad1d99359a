/*
 * Counts a uid's jdzj_releasejob rows. A state of -1 counts every state; any other value counts
 * only rows in that state.
 */
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 职位（简历查看用到的职位数）
    /// </summary>
    public class LsfReleaseJobBll
    {
        /// <summary>
        /// 企业的职位数（state 为 -1 时不限状态）
        /// </summary>
        public int GetJobCount(int uid, int state)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid and (@state=-1 or cxljdzj_state=@state)", new { uid, state });
        }
    }
}
