namespace LsfComm
{
    /// <summary>
    /// 短信/推送记录的分类（写入短信记录表的 num 与 state）
    /// </summary>
    public class cl_SendMessage
    {
        /// <summary>
        /// 消息类别
        /// </summary>
        public enum messageType
        {
            verify = 1,
            notice = 2,
            interview = 3
        }

        /// <summary>
        /// 通知类型
        /// </summary>
        public enum SmsNoticeType
        {
            简历信息 = 100,
            查看简历 = 101
        }

        /// <summary>
        /// 推送类型
        /// </summary>
        public enum pushType
        {
            notification = 1,
            messageType = 2
        }
    }
}
