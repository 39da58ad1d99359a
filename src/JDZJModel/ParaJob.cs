/*
 * Job-name dictionary query input with type, pid, jianzhi, a name filter and a top value.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位名称字典查询参数
    /// </summary>
    public class ParaJob
    {
        public int type { get; set; }
        public int pid { get; set; }
        public int jianzhi { get; set; }
        public string name { get; set; }
        public int top { get; set; }
    }
}
