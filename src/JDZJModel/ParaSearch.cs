/*
 * Site search input holding a keyword plus page and pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 全站搜索参数
    /// </summary>
    public class ParaSearch
    {
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
