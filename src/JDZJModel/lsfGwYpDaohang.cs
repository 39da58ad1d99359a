/*
 * Represents a navigation row with two integer ids and three name variants plus a url. Nothing
 * here validates these strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 国外研派导航
    /// </summary>
    public class lsfGwYpDaohang
    {
        public int id { get; set; }
        public int dhid { get; set; }
        public string name { get; set; }
        public string ename { get; set; }
        public string name2 { get; set; }
        public string url { get; set; }
    }
}
