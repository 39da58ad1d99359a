namespace LsfComm
{
    /// <summary>
    /// 推送名称
    /// </summary>
    public class ActionName
    {
        /// <summary>
        /// 推送消息类型：notify 通知栏消息，message 透传消息
        /// </summary>
        public enum messageType
        {
            notify,
            message
        }
    }
}
