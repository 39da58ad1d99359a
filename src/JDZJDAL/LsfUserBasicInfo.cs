/*
 * Resolves one contact phone for a user: the basic-info phone when it is not empty, otherwise the
 * account mobile. An unknown user gives an empty string.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 个人基本信息数据访问
    /// </summary>
    public class LsfUserBasicInfo
    {
        /// <summary>
        /// 用户的联系电话：基本信息中的电话，未填时为注册手机号
        /// </summary>
        public string GetUidByubPhone(int uid)
        {
            var value = SqlHelper.Scalar("select coalesce(nullif(b.cxljdzj_phone,''),u.cxljdzj_mobile) from jdzj_user u left join jdzj_userbasicinfo b on b.cxljdzj_uid=u.cxljdzj_id where u.cxljdzj_id=@uid limit 1", new { uid });
            return value == null ? "" : value.ToString();
        }
    }
}
