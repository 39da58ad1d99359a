/*
 * Property bag of counters for one account uid; it has no id, and each count is a plain int with
 * no logic here to compute it.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业首页职位统计
    /// </summary>
    public class zenlerixReleaseJobTongji
    {
        public int uid { get; set; }
        public int days { get; set; }
        public int onlinecount { get; set; }
        public int offlinecount { get; set; }
        public int hits { get; set; }
        public int applycount { get; set; }
        public int interviewcount { get; set; }
    }
}
