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

    /// <summary>
    /// 商城产品评价
    /// </summary>
    public class zenlerixShangchengProductScore
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int orderid { get; set; }
        public int zuid { get; set; }
        public int score { get; set; }
        public string content { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 商城产品类型
    /// </summary>
    public class zenlerixShangchengProductType
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
    }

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

    /// <summary>
    /// 站点商城产品
    /// </summary>
    public class zenlerixShangchengYp
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public int zuid { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
        public decimal price { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
