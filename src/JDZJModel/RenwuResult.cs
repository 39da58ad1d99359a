/*
 * Declares its own status and message plus a task list, which defaults to null rather than to an
 * empty list.
 */
namespace JDZJModel
{
    /// <summary>
    /// 任务列表返回结果
    /// </summary>
    public class RenwuResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<lsfRenwu> dataList { get; set; }
    }
}
