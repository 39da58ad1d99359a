/*
 * Product query model with ids, two sort ints, a name filter, px and paging; omitted ints bind to
 * 0 and proName to null.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 产品查询参数
    /// </summary>
    public class ParaCpInfo
    {
        public int ypid { get; set; }
        public int cpid { get; set; }
        public int sort1 { get; set; }
        public int sort2 { get; set; }
        public string proName { get; set; }
        public int px { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
