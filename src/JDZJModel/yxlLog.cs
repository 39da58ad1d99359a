/*
 * A log entry with integer type, source and related ids, plus name and ip text. It has no
 * timestamp field.
 */
namespace JDZJModel
{
    /// <summary>
    /// 日志
    /// </summary>
    public class yxlLog
    {
        public int logType { get; set; }
        public int logLaiyuan { get; set; }
        public int logUid { get; set; }
        public string logName { get; set; }
        public string logIp { get; set; }
        public int logUid2 { get; set; }
        public int logComId { get; set; }
        public int logResId { get; set; }
        public int logRelId { get; set; }
    }
}
