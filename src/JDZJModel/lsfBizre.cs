/*
 * Holds only an id, a name and a picture string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 宣讲
    /// </summary>
    public class lsfBizre
    {
        public int id { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
    }
}
