/*
 * Standalone envelope, not a Result subclass, so no token; count and a zenlerixCompanyResume list
 * are set independently.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 关注人才返回结果
    /// </summary>
    public class ResumeResult2
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public System.Collections.Generic.List<zenlerixCompanyResume> dataList { get; set; }
    }
}
