/*
 * Order record that also carries delid, pageIndex and pageSize, so one instance can describe both
 * a stored order and a query over orders.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 课程订单
    /// </summary>
    public class yxlKechengOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int kcId { get; set; }
        public int kcType { get; set; }
        public int jibie { get; set; }
        public string title { get; set; }
        public string userName { get; set; }
        public string userMobile { get; set; }
        public decimal price { get; set; }
        /// <summary>
        /// ispay, payType and state are independent ints; nothing here keeps them consistent with
        /// each other.
        /// </summary>
        public int ispay { get; set; }
        public int payType { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
        public string delid { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
