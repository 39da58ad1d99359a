/*
 * Social post input covering the post fields, a location, batch ids and a paged keyword search.
 */
namespace JDZJModel
{
    /// <summary>
    /// 社交动态参数（pics 为逗号分隔的图片地址，ids 为逗号分隔的动态 id）
    /// </summary>
    public class ParaShejiaoNews
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int lx { get; set; }
        public int type { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        public string pics { get; set; }
        /// <summary>
        /// Here lng and lat arrive as strings, unlike the double pair in FujinParas.
        /// </summary>
        public string lng { get; set; }
        public string lat { get; set; }
        public string city { get; set; }
        public string ids { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
