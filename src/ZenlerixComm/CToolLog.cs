/*
 * Writes text lines at Info level through one log4net logger named CToolLog, so where they go
 * depends on log4net configuration.
 */
namespace ZenlerixComm
{
    /// <summary>
    /// 文本日志（log4net）
    /// </summary>
    public static class CToolLog
    {
        private static readonly log4net.ILog Logger = log4net.LogManager.GetLogger("CToolLog");

        /// <summary>
        /// 写日志
        /// </summary>
        public static void WriteLog(string text)
        {
            Logger.Info(text);
        }
    }
}
