/*
 * Property bag for one variant; price is decimal and stock is a plain int with no lower bound
 * enforced.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 商城产品（规格）
    /// </summary>
    public class zenlerixShangchengProduct
    {
        public int id { get; set; }
        public int zuid { get; set; }
        public string name { get; set; }
        public decimal price { get; set; }
        public int stock { get; set; }
    }
}
