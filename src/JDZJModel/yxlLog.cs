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
    }
}
