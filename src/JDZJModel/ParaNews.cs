/*
 * News list input with id, typeid, a keyword filter, and page with pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯列表参数
    /// </summary>
    public class ParaNews
    {
        public int id { get; set; }
        public int typeid { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
