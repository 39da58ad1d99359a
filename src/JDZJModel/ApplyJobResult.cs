/*
 * Response for the interview list, declaring its own status and msg rather than deriving from
 * Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 约面列表返回结果
    /// </summary>
    public class ApplyJobResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public System.Collections.Generic.List<lsfJobInterview> dataList { get; set; }
    }
}
