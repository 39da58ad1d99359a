/*
 * Interview invite response holding only its own status and msg.
 */
namespace JDZJModel
{
    /// <summary>
    /// 面试邀请返回结果
    /// </summary>
    public class JobInterviewResult
    {
        public int status { get; set; }
        public string msg { get; set; }
    }
}
