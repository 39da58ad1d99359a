/*
 * Copies a changed mobile number onto the summary rows linked to a user.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 友品汇总
    /// </summary>
    public class ZenlerixYpHuizong
    {
        /// <summary>
        /// 同步汇总记录中的手机号
        /// </summary>
        public int UpdateMobile(int uid, string mobile)
        {
            // Rows are matched by cxljdzj_glid, not by their own id.
            return SqlHelper.Execute("update jdzj_yphuizong set cxljdzj_mobile=@mobile where cxljdzj_glid=@uid", new { uid, mobile });
        }
    }
}
