/*
 * Extends Result with only a trade list, which defaults to null rather than to an empty list.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 行业返回结果
    /// </summary>
    public class TradeResult : Result
    {
        public List<lsfTrade> dataList { get; set; }
    }
}
