/*
 * A product topic-type row made of three integers and a name, all mutable auto-properties.
 */
namespace JDZJModel
{
    /// <summary>
    /// 商品专题类型
    /// </summary>
    public class lsfShangchengProductType
    {
        public int id { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
        public int count { get; set; }
    }
}
