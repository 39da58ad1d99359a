/*
 * Represents a class row with a name and two integer ids, gxid and zyid. No link between them is
 * enforced here.
 */
namespace JDZJModel
{
    /// <summary>
    /// 班级
    /// </summary>
    public class lsfBanji
    {
        public int id { get; set; }
        public int gxid { get; set; }
        public int zyid { get; set; }
        public string name { get; set; }
    }
}
