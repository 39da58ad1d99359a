/*
 * Talk list request input with ypid, px, and paging by pageIndex and pageSize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 宣讲列表参数
    /// </summary>
    public class ParaBizre
    {
        public int ypid { get; set; }
        public int px { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
