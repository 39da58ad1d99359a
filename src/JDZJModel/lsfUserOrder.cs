/*
 * One mutable type covers every listed order kind, so a given order leaves many of these fields at
 * 0 or null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户订单（type：1 购买会员 2 续费会员 3 积分 4 短信 5 豆 6 企业余额 7 简历置顶 8 通话时长；content 为购买内容：会员 id、数量或“简历id|天数”）
    /// </summary>
    public class lsfUserOrder
    {
        public int id { get; set; }
        public string ordernum { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        /// <summary>
        /// For top-placement orders, content packs two values separated by a pipe; the separate
        /// resid and days fields hold the same data.
        /// </summary>
        public string content { get; set; }
        public int num { get; set; }
        public int resid { get; set; }
        public int days { get; set; }
        /// <summary>
        /// This is decimal, which keeps the amount exact.
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// ispay and iseffect are separate ints, so the type allows an order to be paid without
        /// being effective yet.
        /// </summary>
        public int ispay { get; set; }
        public int iseffect { get; set; }
        public int payType { get; set; }
        public string payNum { get; set; }
        /// <summary>
        /// payTime and addtime are strings, so ordering by them is textual unless they are parsed.
        /// </summary>
        public string payTime { get; set; }
        public int wstype { get; set; }
        public int invoiceID { get; set; }
        public string addtime { get; set; }
        public string ids { get; set; }
        public int level { get; set; }
        public int years { get; set; }
        public string paraId { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
