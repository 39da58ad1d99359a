/*
 * Represents a top-up option with a decimal money amount and a display title.
 */
namespace JDZJModel
{
    /// <summary>
    /// 充值金额项
    /// </summary>
    public class lsfJMoney
    {
        public int id { get; set; }
        public decimal money { get; set; }
        public string title { get; set; }
    }
}
