/*
 * Represents a site row whose template is an int, moban. The user, name, logo, phone, address and
 * intro are unchecked strings that default to null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 模板站点
    /// </summary>
    public class lsfMobanSite
    {
        public int id { get; set; }
        public string user { get; set; }
        public string sitename { get; set; }
        public int moban { get; set; }
        public string logo { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
    }
}
