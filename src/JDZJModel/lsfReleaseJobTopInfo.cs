/*
 * Mixes query inputs (uid, location, days) with result fields (city id, cityname, key). Unfilled
 * parts keep their defaults.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶关键词查询参数与关键词所在城市
    /// </summary>
    public class lsfReleaseJobTopInfo
    {
        public int uid { get; set; }
        public int location { get; set; }
        public int city { get; set; }
        public string cityname { get; set; }
        public string key { get; set; }
        public int days { get; set; }
    }
}
