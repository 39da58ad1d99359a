/*
 * Holds an id, a name and a collection value, where that value is stored as a plain string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 收藏
    /// </summary>
    public class lsfCollection
    {
        public int id { get; set; }
        public string name { get; set; }
        public string collection { get; set; }
    }
}
