/*
 * An order to feature a post, holding nid, days and a decimal money amount. It also carries the
 * post title and the page and pagesize fields.
 */
namespace JDZJModel
{
    /// <summary>
    /// 社交动态加精订单（paystate：0 未支付 1 已支付）
    /// </summary>
    public class lsfShejiaoNewsOrder
    {
        public int id { get; set; }
        /// <summary>
        /// orderno is free text, and this type does not check that it is unique.
        /// </summary>
        public string orderno { get; set; }
        public int uid { get; set; }
        public int nid { get; set; }
        public int days { get; set; }
        public decimal money { get; set; }
        /// <summary>
        /// This is a plain int, so it can hold values beyond the two that are described.
        /// </summary>
        public int paystate { get; set; }
        public string addtime { get; set; }
        public string title { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
