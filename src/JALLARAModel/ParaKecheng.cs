/*
 * Course query with filter ints and pageIndex/pageSize; all are plain ints, so an omitted filter
 * arrives as 0 and no bounds are enforced.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 课程查询参数
    /// </summary>
    public class ParaKecheng
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int classid { get; set; }
        public int kctype { get; set; }
        public int jibie { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
