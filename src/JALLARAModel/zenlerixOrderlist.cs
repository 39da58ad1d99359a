/*
 * Property bag that serves as both an order row and a page request, since pageIndex and pageSize
 * sit beside the stored fields. price is decimal, but nothing here multiplies it by num or checks
 * that either is positive.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 商城订单
    /// </summary>
    public class zenlerixOrderlist
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int zuid { get; set; }
        public int proid { get; set; }
        public string proname { get; set; }
        public int num { get; set; }
        public decimal price { get; set; }
        public string name { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public int state { get; set; }
        public int pingjia { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
