/*
 * Follow-company input pairing a user id with a company id.
 */
namespace JDZJModel
{
    /// <summary>
    /// 关注企业参数
    /// </summary>
    public class ParaCompanyStow
    {
        public int uid { get; set; }
        public int comid { get; set; }
    }
}
