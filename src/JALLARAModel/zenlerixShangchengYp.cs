/*
 * Property bag linking ypid and zuid with a name, picture and decimal price; pageIndex and
 * pageSize let it serve as a page request too.
 */
namespace JALLARAModel
{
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
