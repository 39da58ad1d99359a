/*
 * Points recharge option response adding a list of lsfIntegralRechargeItem rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 积分充值项返回结果
    /// </summary>
    public class IntegralRechargeItemResult : Result
    {
        public List<lsfIntegralRechargeItem> dataList { get; set; }
    }
}
