/*
 * Wraps a single job-top record with a status and a message, without deriving from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位置顶返回结果
    /// </summary>
    public class ReleaseJobTopResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public lsfReleaseJobTop data { get; set; }
    }
}
