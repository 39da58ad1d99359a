/*
 * Property bag for one rating; score is a plain int with no range, and labels is a single string
 * rather than a list.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 简历订单评价
    /// </summary>
    public class zenlerixOrderPingjia
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int orderid { get; set; }
        public int score { get; set; }
        public string labels { get; set; }
        public string content { get; set; }
    }
}
