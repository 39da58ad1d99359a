/*
 * Writes info-level text through one shared log4net logger named LogNet.
 */
namespace ZenlerixComm.LogNet
{
    /// <summary>
    /// log4net 日志
    /// </summary>
    public static class Log
    {
        /// <summary>
        /// Created once when the class loads and reused by every call.
        /// </summary>
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("LogNet");

        /// <summary>
        /// 写信息日志
        /// </summary>
        public static void WriteInfo(string text)
        {
            // log4net configuration decides whether info-level text is actually written.
            Logger.Info(text);
        }
    }
}
