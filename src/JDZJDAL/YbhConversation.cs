namespace JDZJDAL
{
    /// <summary>
    /// 聊天会话
    /// </summary>
    public class YbhConversation
    {
        /// <summary>
        /// 个人 uid 与企业 cuid 的会话 id，无则 0
        /// </summary>
        public int GetCID(int uid, int cuid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_conversation where cxljdzj_uid=@uid and cxljdzj_cuid=@cuid", new { uid, cuid });
        }
    }
}
