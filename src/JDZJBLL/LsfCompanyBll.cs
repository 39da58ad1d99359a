/*
 * Looks up the cxljdzj_uid of one jdzj_company row by its id, using a single scalar query.
 */
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业（个人端用到的查询）
    /// </summary>
    public class LsfCompanyBll
    {
        /// <summary>
        /// 企业编号对应的企业用户编号，无此企业返回 0
        /// </summary>
        public int GetUidByCid(int comid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_company where cxljdzj_id=@comid", new { comid });
        }
    }
}
