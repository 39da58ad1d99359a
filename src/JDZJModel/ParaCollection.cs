/*
 * Collection list request input with ypid, px, lan, and paging by pageIndex and pageSize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 收藏列表参数
    /// </summary>
    public class ParaCollection
    {
        public int ypid { get; set; }
        public int px { get; set; }
        public int lan { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
