/*
 * Extends Result with a dataList of zenlerixIntegralQuanyi; no single item or count member.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 积分兑换礼品返回结果
    /// </summary>
    public class IntegralQuanyiResult : Result
    {
        public List<zenlerixIntegralQuanyi> dataList { get; set; }
    }
}
