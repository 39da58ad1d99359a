/*
 * Commission notice response that reuses lsfKechengOrder rows in a list on Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 佣金通知（最近的佣金订单）返回结果
    /// </summary>
    public class RadomOrderInfoResult : Result
    {
        public List<lsfKechengOrder> dataList { get; set; }
    }
}
