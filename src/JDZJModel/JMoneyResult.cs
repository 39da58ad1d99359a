/*
 * Recharge amount response adding a list of lsfJMoney rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 充值金额返回结果
    /// </summary>
    public class JMoneyResult : Result
    {
        public List<lsfJMoney> dataList { get; set; }
    }
}
