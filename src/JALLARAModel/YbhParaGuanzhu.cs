/*
 * Request with uid and myuid as two separate user ids, an id, type and paging; all ints defaulting
 * to 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘关注参数
    /// </summary>
    public class YbhParaGuanzhu
    {
        public int uid { get; set; }
        public int myuid { get; set; }
        public int id { get; set; }
        public int type { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
