/*
 * Describes a university with its type, location strings, contact details and ordering ints. It
 * also carries keyword, page and pagesize, so one instance can act as a query. lxid and lxname are
 * stored side by side, and nothing here derives one from the other. xiaozhaoCount is assigned, not
 * computed.
 */
namespace JDZJModel
{
    /// <summary>
    /// 高校
    /// </summary>
    public class lsfGaoxiao
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public int lxid { get; set; }
        public string lxname { get; set; }
        public string logo { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public int istop { get; set; }
        public int sort { get; set; }
        public string addtime { get; set; }
        public int xiaozhaoCount { get; set; }
        /// <summary>
        /// keyword, page and pagesize are query inputs stored on the same object as the record
        /// fields, and they default to null and 0.
        /// </summary>
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
