/*
 * Carries the article fields, location strings, start and end times as text, and counters such as
 * hits and pinglunCount. It also carries query inputs (keyword, page, pagesize), so the same class
 * can describe an article or a search. typeid, bankuai, tuijian and is500q are separate ints, and
 * none of them is derived from lx.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯（lx：1 资讯 2 教职工招聘 3 双选会 4 灯塔招聘 5 校招 6 好文 7 找导师；state：0 待审 1 通过 2 未通过）
    /// </summary>
    public class lsfNews
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int lx { get; set; }
        public int typeid { get; set; }
        public int bankuai { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public string author { get; set; }
        public string source { get; set; }
        /// <summary>
        /// hits and pinglunCount are stored counts. Nothing in this class increments or recounts
        /// them.
        /// </summary>
        public int hits { get; set; }
        public int state { get; set; }
        public int tuijian { get; set; }
        public int is500q { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public string address { get; set; }
        /// <summary>
        /// starttime and endtime are strings, so ordering or range checks need parsing elsewhere.
        /// </summary>
        public string starttime { get; set; }
        public string endtime { get; set; }
        public string addtime { get; set; }
        public int pinglunCount { get; set; }
        /// <summary>
        /// keyword, page and pagesize are query inputs kept on the record type.
        /// </summary>
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
