/*
 * Combines a new order's id, code, price and product name with the three payment payload strings.
 * It also carries a count, a single order and an order list for query responses. Unset strings
 * stay null, and orderPrice is a decimal, so it avoids binary floating-point rounding.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 订单返回结果：okey 微信 App 支付数据（xml），okey2 支付宝 App 支付字符串，map 微信公众号待支付数据（json）
    /// </summary>
    public class UserOrderResult : Result
    {
        public int orderId { get; set; }
        public string orderCode { get; set; }
        public decimal orderPrice { get; set; }
        public string orderProductName { get; set; }
        public string okey { get; set; }
        public string okey2 { get; set; }
        public string map { get; set; }
        public int count { get; set; }
        public lsfUserOrder data { get; set; }
        public List<lsfUserOrder> dataList { get; set; }
    }
}
