/*
 * Query with a pid plus pageIndex and pageSize, each defaulting to 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 课程分类查询参数
    /// </summary>
    public class ParaKechengClass
    {
        public int pid { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
