/*
 * Is a two-field query: a user id and a task type, both 0 when unset.
 */
namespace JDZJModel
{
    /// <summary>
    /// 任务查询参数
    /// </summary>
    public class lsfRenwuPara
    {
        public int uid { get; set; }
        public int type { get; set; }
    }
}
