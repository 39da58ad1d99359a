/*
 * Job query model mixing int filters, a free-text keyword, string id lists and three double
 * coordinate pairs; every member is optional on binding, with 0 or null as the default.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 职位查询参数
    /// </summary>
    public class ParaReleaseJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        public int state { get; set; }
        public int wstype { get; set; }
        public int sxhid { get; set; }
        public int city { get; set; }
        public int istop { get; set; }
        public int istuijian { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
        public string keyword { get; set; }
        /// <summary>
        /// relids and ids stay raw strings here; splitting them into separate ids happens wherever
        /// they are consumed.
        /// </summary>
        public string relids { get; set; }
        public string ids { get; set; }
        public string ctime { get; set; }
        public double lng { get; set; }
        public double lat { get; set; }
        public double lng1 { get; set; }
        public double lat1 { get; set; }
        public double lng2 { get; set; }
        public double lat2 { get; set; }
    }
}
