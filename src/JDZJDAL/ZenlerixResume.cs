/*
 * Stamps a user's resumes with a refresh time and finds their newest live resume id; both look
 * rows up by the user id.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 简历
    /// </summary>
    public class ZenlerixResume
    {
        /// <summary>
        /// 登录时刷新用户的简历
        /// </summary>
        public int RefreshResume1(int uid)
        {
            // The where clause has no isdel filter, so every resume row of the user gets the new
            // time; the result of Execute is returned as is.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_refreshdate=now() where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 用户最新的未删除简历 id，没有时为 0
        /// </summary>
        public int GetZxResid(int uid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_resume where cxljdzj_uid=@uid and cxljdzj_isdel=0 order by cxljdzj_id desc limit 1", new { uid });
        }
    }
}
