/*
 * Row shape for news categories and channels, read by LsfNewTypeBll ordered by sort, then id.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯分类与频道（lx：1 顶部分类 2 底部分类 3 频道）
    /// </summary>
    public class lsfNewType
    {
        public int id { get; set; }
        public string name { get; set; }
        public int lx { get; set; }
        /// <summary>
        /// Ascending sort key; equal values fall back to id order.
        /// </summary>
        public int sort { get; set; }
        public int isdefault { get; set; }
    }
}
