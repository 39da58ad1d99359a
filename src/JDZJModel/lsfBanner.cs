/*
 * Represents a flat banner row. ypid, lx and sort are ints that read 0 when unset, and title, pic
 * and url are unchecked strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 轮播图
    /// </summary>
    public class lsfBanner
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public int lx { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public int sort { get; set; }
    }
}
