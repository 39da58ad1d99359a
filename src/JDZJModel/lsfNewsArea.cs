/*
 * Holds only a query: an id, a keyword, province and city strings, and paging ints that start at
 * 0.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯专区查询参数（教职工招聘等）
    /// </summary>
    public class lsfNewsArea
    {
        public int id { get; set; }
        public string keyword { get; set; }
        public string province { get; set; }
        public string city { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
