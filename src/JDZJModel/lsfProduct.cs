/*
 * Represents a priced item whose money price is a decimal. dou and integral are integer
 * alternatives, and code is a free string key. sort orders nothing by itself.
 */
namespace JDZJModel
{
    /// <summary>
    /// 产品价格（刷新、短信、视频面试等，可用点数或积分兑换）
    /// </summary>
    public class lsfProduct
    {
        public int id { get; set; }
        public string code { get; set; }
        public string name { get; set; }
        public decimal price { get; set; }
        public int dou { get; set; }
        public int integral { get; set; }
        public int sort { get; set; }
    }
}
