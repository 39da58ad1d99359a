/*
 * An event row with organizer ids and names, location text, a url, a time window and counters.
 * keyword, page and pagesize live in the same mutable type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 宣讲会/选拔会（type：0 云宣讲会 1 双选会 2 直播宣讲会）
    /// </summary>
    public class lsfXuanjianghui
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int gxid { get; set; }
        public string gxname { get; set; }
        public int type { get; set; }
        public string title { get; set; }
        public string companyname { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public string address { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string url { get; set; }
        /// <summary>
        /// starttime and endtime are strings, so any range check must parse them.
        /// </summary>
        public string starttime { get; set; }
        public string endtime { get; set; }
        /// <summary>
        /// state and status are two separate ints, and this type defines no meaning for either.
        /// </summary>
        public int state { get; set; }
        public int status { get; set; }
        public int tuijian { get; set; }
        public int hits { get; set; }
        public string addtime { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
