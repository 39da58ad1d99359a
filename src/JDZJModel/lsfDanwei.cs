/*
 * Represents a unit record that holds both typeId and typeName. The two are set separately, so
 * nothing here keeps them consistent.
 */
namespace JDZJModel
{
    /// <summary>
    /// 事业单位（用人单位）信息
    /// </summary>
    public class lsfDanwei
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public int typeId { get; set; }
        public string typeName { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string address { get; set; }
    }
}
