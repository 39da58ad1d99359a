/*
 * Stores zhekou, price and yuanjia as separate decimals. price is not computed from yuanjia and
 * zhekou here, so all three must be assigned. dou and integral are integer alternatives.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶折扣（type 1 首次置顶，2 已置顶过）
    /// </summary>
    public class lsfReleaseJobTopZhekou
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int location { get; set; }
        public int type { get; set; }
        public int days { get; set; }
        /// <summary>
        /// zhekou is a stored decimal factor that no code here applies.
        /// </summary>
        public decimal zhekou { get; set; }
        public decimal price { get; set; }
        public decimal yuanjia { get; set; }
        public int dou { get; set; }
        public int integral { get; set; }
    }
}
