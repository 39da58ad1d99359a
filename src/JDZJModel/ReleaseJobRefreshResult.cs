/*
 * Job refresh response with its own status and msg, one lsfReleaseJobRefresh record and a list of
 * them, alongside the counters.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位刷新返回结果：num 为扣除数，balance 为余额，countdown 为距下次刷新秒数
    /// </summary>
    public class ReleaseJobRefreshResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int num { get; set; }
        public int balance { get; set; }
        /// <summary>
        /// The countdown is a long, so a large number of seconds cannot overflow an int.
        /// </summary>
        public long countdown { get; set; }
        public lsfReleaseJobRefresh data { get; set; }
        public System.Collections.Generic.List<lsfReleaseJobRefresh> dataList { get; set; }
    }
}
