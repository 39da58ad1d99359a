/*
 * Pages the jdzj_bizre rows of one ypid. A count query fills count, and only when that count is
 * positive is a reader opened on the requested page.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.Bizre
{
    /// <summary>
    /// 宣讲列表
    /// </summary>
    public class LsfBizreBll
    {
        /// <summary>
        /// 某站点（ypid）的宣讲分页：px 为 1 时最新的在前，否则按排序值；无数据时读取器为 null
        /// </summary>
        public tempBizreList GetBizreList(int ypid, int px, int pageIndex, int pageSize)
        {
            // skip is the zero-based row offset. For example, pageIndex 3 with pageSize 10 gives
            // skip 20, which selects rows 21 to 30.
            var args = new { ypid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            var result = new tempBizreList { count = SqlHelper.ScalarInt("select count(*) from jdzj_bizre where cxljdzj_ypid=@ypid", args) };
            if (result.count > 0)
            {
                // Only these two fixed strings are concatenated into the order by clause, so px
                // selects a sort and never supplies SQL text.
                var order = px == 1 ? "cxljdzj_addtime desc, cxljdzj_id desc" : "cxljdzj_px desc, cxljdzj_id desc";
                result.dr = SqlHelper.Reader("select * from jdzj_bizre where cxljdzj_ypid=@ypid order by " + order + " limit @skip,@size", args);
            }
            return result;
        }
    }
}
