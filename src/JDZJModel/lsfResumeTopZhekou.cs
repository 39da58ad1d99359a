/*
 * A discount row for top-placement days, with integer keys and two decimal amounts, price and
 * yuanjia. Using decimal keeps the amounts free of binary rounding.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历置顶天数优惠
    /// </summary>
    public class lsfResumeTopZhekou
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int lanmu { get; set; }
        public int days { get; set; }
        public decimal price { get; set; }
        public decimal yuanjia { get; set; }
    }
}
