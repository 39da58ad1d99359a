/*
 * Property bag for one group with two decimal prices, price and tjprice, plus the istj flag.
 * Nothing here decides which price applies, and pageIndex and pageSize let it act as a page
 * request.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 商城产品组（父级/子级划分）
    /// </summary>
    public class zenlerixShangchengProductZu
    {
        public int id { get; set; }
        public int pid { get; set; }
        public int productcatid { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
        public decimal price { get; set; }
        public decimal tjprice { get; set; }
        public int istj { get; set; }
        public string intro { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
