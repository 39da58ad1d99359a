/*
 * Represents a position row that pairs a decimal price with integer dou and integral alternatives,
 * plus a display name and a sort order.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶位置及每日价格
    /// </summary>
    public class lsfReleaseJobTopFee
    {
        public int id { get; set; }
        public int location { get; set; }
        public string name { get; set; }
        public decimal price { get; set; }
        public int dou { get; set; }
        public int integral { get; set; }
        public int sort { get; set; }
    }
}
