/*
 * A training institution row with areaid, name, logo, tel, address and intro. pageIndex and
 * pageSize are carried in the same type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 培训机构
    /// </summary>
    public class lsfjigou
    {
        public int id { get; set; }
        public int areaid { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
        public string tel { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
