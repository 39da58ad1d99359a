/*
 * Response for application feedback lists, declaring its own status, msg and count instead of
 * deriving from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 投递反馈返回结果
    /// </summary>
    public class ApplyToudiResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public System.Collections.Generic.List<lsfJobApply> dataList { get; set; }
    }
}
