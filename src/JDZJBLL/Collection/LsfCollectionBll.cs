/*
 * Pages one site's collection rows with a shared FROM/WHERE fragment. It counts first and runs the
 * row query only when the count is positive; otherwise dr is left unset.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.Collection
{
    /// <summary>
    /// 站点收藏
    /// </summary>
    public class LsfCollectionBll
    {
        /// <summary>
        /// 站点 ypid 的收藏（lan 大于 0 时限定语言；px 为 1 时按排序号，否则新的在前），返回总数与当前页读取器（调用方关闭）
        /// </summary>
        public tempCollectionList GetCollectionList(int ypid, int px, int lan, int pageIndex, int pageSize)
        {
            const string where = " from jdzj_collection where cxljdzj_ypid=@ypid and (@lan=0 or cxljdzj_lan=@lan)";
            // Offset example: pageIndex 3 and pageSize 20 give skip 40.
            var args = new { ypid, lan, skip = (pageIndex - 1) * pageSize, size = pageSize };
            var result = new tempCollectionList { count = SqlHelper.ScalarInt("select count(*)" + where, args) };
            if (result.count > 0)
            {
                // Id breaks ties between equal px values, so page boundaries stay stable.
                string order = px == 1 ? " order by cxljdzj_px,cxljdzj_id" : " order by cxljdzj_id desc";
                result.dr = SqlHelper.Reader("select *" + where + order + " limit @skip,@size", args);
            }
            return result;
        }
    }
}
