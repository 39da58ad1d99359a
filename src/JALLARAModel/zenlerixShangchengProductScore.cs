/*
 * Property bag that doubles as a stored rating and a page request through pageIndex and pageSize;
 * score has no range check here.
 */
namespace JALLARAModel
{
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
}
