/*
 * Reads single columns from jdzj_user by id: the mobile number as a string, empty when the user or
 * value is missing, and the deny-login state as an int.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class LsfUser
    {
        /// <summary>
        /// 用户的手机号，无则返回空字符串
        /// </summary>
        public string GetMobileByUid(int uid)
        {
            var value = SqlHelper.Scalar("select cxljdzj_mobile from jdzj_user where cxljdzj_id=@uid", new { uid });
            return value == null ? "" : value.ToString();
        }

        /// <summary>
        /// 用户的禁止登录状态（0 正常）
        /// </summary>
        public int GetDenyloginState(int uid)
        {
            // A missing user also gives 0, because ScalarInt maps no result to 0.
            return SqlHelper.ScalarInt("select cxljdzj_denyloginState from jdzj_user where cxljdzj_id=@uid", new { uid });
        }
    }
}
