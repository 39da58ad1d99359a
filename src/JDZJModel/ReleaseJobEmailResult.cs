/*
 * Top-notice email response with its own status and msg plus an id.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶通知邮箱返回结果
    /// </summary>
    public class ReleaseJobEmailResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int id { get; set; }
    }
}
