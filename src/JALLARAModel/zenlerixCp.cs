/*
 * Property bag for one product; the cp-prefixed fields are all free strings and ypid and htc are
 * plain ints, so no parsing or range check happens in this class.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 产品
    /// </summary>
    public class zenlerixCp
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public string cpname { get; set; }
        public string date { get; set; }
        public int htc { get; set; }
        public string pic { get; set; }
        public string cpsm { get; set; }
        public string cpgg { get; set; }
        public string cpcd { get; set; }
        public string cpsb { get; set; }
        public string cpjg { get; set; }
        public string cpjm { get; set; }
    }
}
