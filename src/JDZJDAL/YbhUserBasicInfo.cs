/*
 * Reads two display names for a user id, turning a missing row into an empty string so callers
 * never get null back.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 用户名称
    /// </summary>
    public class YbhUserBasicInfo
    {
        /// <summary>
        /// 基本信息中的真实姓名，无则空字符串
        /// </summary>
        public string GetUserRealName(int uid)
        {
            // The limit 1 keeps a single name when a user has several basic-info rows.
            var value = SqlHelper.Scalar("select cxljdzj_name from jdzj_userbasicinfo where cxljdzj_uid=@uid limit 1", new { uid });
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 用户名，无则空字符串
        /// </summary>
        public string GetUserName(int uid)
        {
            var value = SqlHelper.Scalar("select cxljdzj_uname from jdzj_user where cxljdzj_id=@uid", new { uid });
            return value == null ? "" : value.ToString();
        }
    }
}
