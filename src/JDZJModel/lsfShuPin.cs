/*
 * A posting with company contact details, four integer region codes (sheng, shi, xian, jie) and
 * two dates kept as strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 人才管理平台发布的信息
    /// </summary>
    public class lsfShuPin
    {
        public int id { get; set; }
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
        /// <summary>
        /// jsdate and date are strings, so comparing them is textual unless they are parsed.
        /// </summary>
        public string jsdate { get; set; }
        public string date { get; set; }
    }
}
