/*
 * Looks up a company user's company row by uid. It returns the row id, which is 0 when there is no
 * row through ScalarInt, or the name, which is an empty string when missing or NULL.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 企业
    /// </summary>
    public class LsfCompany
    {
        /// <summary>
        /// 企业用户的企业资料 id，无则 0
        /// </summary>
        public int GetCompanyAccountID(int uid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_company where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 企业用户的企业名称，无则空字符串
        /// </summary>
        public string GetCompanyNameByUID(int uid)
        {
            var value = SqlHelper.Scalar("select cxljdzj_name from jdzj_company where cxljdzj_uid=@uid", new { uid });
            return value == null ? "" : value.ToString();
        }
    }
}
