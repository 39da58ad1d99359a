/*
 * Represents a picture row linked by nid and uid. sort is an int that reads 0 when unset.
 */
namespace JDZJModel
{
    /// <summary>
    /// 社交动态图片
    /// </summary>
    public class lsfNewsPic
    {
        public int id { get; set; }
        public int nid { get; set; }
        public int uid { get; set; }
        public string pic { get; set; }
        public int sort { get; set; }
    }
}
