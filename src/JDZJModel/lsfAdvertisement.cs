/*
 * Represents a flat ad row whose strings are not checked here. lx and sort are plain ints that
 * read 0 when unset.
 */
namespace JDZJModel
{
    /// <summary>
    /// 广告（lx：广告位）
    /// </summary>
    public class lsfAdvertisement
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public int lx { get; set; }
        public int sort { get; set; }
    }
}
