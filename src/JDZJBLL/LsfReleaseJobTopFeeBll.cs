/*
 * Returns the placement list with per-day prices, sorted by the sort column, or null rather than
 * an error result when the table is empty.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 置顶位置及每日价格
    /// </summary>
    public class LsfReleaseJobTopFeeBll
    {
        /// <summary>
        /// 置顶位置列表，无数据时返回 null
        /// </summary>
        public ReleaseJobTopFeeResult GetSelectList()
        {
            var list = SqlHelper.GetList<lsfReleaseJobTopFee>("select * from jdzj_releasejobtopfee order by cxljdzj_sort");
            return list.Count <= 0 ? null : new ReleaseJobTopFeeResult { status = 10001, msg = "ok", dataList = list };
        }
    }
}
