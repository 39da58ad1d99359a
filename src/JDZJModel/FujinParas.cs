/*
 * Nearby-alumni query input holding a user, a school, coordinates as doubles, and page with
 * pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 附近校友查询参数
    /// </summary>
    public class FujinParas
    {
        public int uid { get; set; }
        public int gaoxiaoid { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
