/*
 * Stores a visitor's message for a site with one insert into jdzj_leaveword. A null contact name,
 * phone or content is saved as an empty string, and true means at least one row was written.
 */
using JDZJDAL;

namespace JDZJBLL.Leaveword
{
    /// <summary>
    /// 站点留言
    /// </summary>
    public class LsfLeavewordBll
    {
        /// <summary>
        /// 给站点 ypid 留言
        /// </summary>
        public bool Insert(int ypid, string lxr, string phone, string content)
        {
            return SqlHelper.Execute("insert into jdzj_leaveword (cxljdzj_ypid,cxljdzj_lxr,cxljdzj_phone,cxljdzj_content) values (@ypid,@lxr,@phone,@content)",
                new { ypid, lxr = lxr ?? "", phone = phone ?? "", content = content ?? "" }) > 0;
        }
    }
}
