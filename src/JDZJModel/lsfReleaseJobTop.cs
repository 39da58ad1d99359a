/*
 * Represents a top placement with its location, city and key. It also stores days, start and end
 * dates, a price or num depending on payment, an order number and state. edate is stored text, not
 * computed from sdate and days, so the two can drift if only one is changed.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位置顶（paytype 1 积分，2 点数，3 在线支付订单；state 0 未支付，1 生效）
    /// </summary>
    public class lsfReleaseJobTop
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int jobid { get; set; }
        public int location { get; set; }
        public int city { get; set; }
        public string key { get; set; }
        /// <summary>
        /// days is independent of sdate and edate. Adjusting it does not move either date.
        /// </summary>
        public int days { get; set; }
        public string sdate { get; set; }
        public string edate { get; set; }
        public int paytype { get; set; }
        /// <summary>
        /// num is an int and price is a decimal. Which one applies follows paytype, and the class
        /// itself does not enforce that.
        /// </summary>
        public int num { get; set; }
        public decimal price { get; set; }
        public string ordernum { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
    }
}
