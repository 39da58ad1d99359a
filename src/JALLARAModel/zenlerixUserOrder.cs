/*
 * Property bag for one order: ordernum and payNum are strings, price is decimal, and ispay and
 * iseffect are separate int flags, so nothing here requires an effective order to be paid.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 用户订单（支付页与支付通知用）
    /// </summary>
    public class zenlerixUserOrder
    {
        public int id { get; set; }
        public string ordernum { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        public string content { get; set; }
        public string contentValue { get; set; }
        public int num { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int iseffect { get; set; }
        public int payType { get; set; }
        public string payNum { get; set; }
        public string payTime { get; set; }
    }
}
