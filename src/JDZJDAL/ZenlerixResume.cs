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
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_refreshdate=now() where cxljdzj_uid=@uid", new { uid });
        }
    }
}
