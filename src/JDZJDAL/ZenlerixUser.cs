/*
 * Reads a user's type and changes their mobile number after checking that no other account already
 * holds it.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 用户
    /// </summary>
    public class ZenlerixUser
    {
        /// <summary>
        /// 用户类型（0 个人、1 企业、3 人力资源），用户不存在返回 -1
        /// </summary>
        public int GetUserTypeById(int uid)
        {
            var v = SqlHelper.Scalar("select cxljdzj_type from jdzj_user where cxljdzj_id=@uid", new { uid });
            return v == null ? -1 : System.Convert.ToInt32(v);
        }

        /// <summary>
        /// 更换手机号（type 为发起端类型）；号码已被他人使用返回 -1
        /// </summary>
        public int UpdateMobile(int uid, string mobile, int type)
        {
            // Counting only other ids with this number lets a user save their own current number
            // again without being rejected.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_mobile=@mobile and cxljdzj_id<>@uid", new { mobile, uid }) > 0)
            {
                return -1;
            }
            // Gives 1 only when a row changed; an unknown uid also gives -1, the same as a taken
            // number.
            return SqlHelper.Execute("update jdzj_user set cxljdzj_mobile=@mobile where cxljdzj_id=@uid", new { uid, mobile }) > 0 ? 1 : -1;
        }
    }
}
