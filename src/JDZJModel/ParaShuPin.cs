/*
 * Talent platform input holding an id and pwd, company and contact details, the region ids sheng,
 * shi, xian and jie, an address, des, and paging.
 */
namespace JDZJModel
{
    /// <summary>
    /// 人才管理平台参数（jsdata 为 jsdate 的另一写法）
    /// </summary>
    public class ParaShuPin
    {
        public int id { get; set; }
        public string pwd { get; set; }
        public string name { get; set; }
        public int num { get; set; }
        public string coname { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public int sheng { get; set; }
        public int shi { get; set; }
        public int xian { get; set; }
        public int jie { get; set; }
        public string address { get; set; }
        public string des { get; set; }
        public string jsdate { get; set; }
        /// <summary>
        /// Both spellings are kept as separate properties, so the code that consumes them must read
        /// whichever one the client sent.
        /// </summary>
        public string jsdata { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
