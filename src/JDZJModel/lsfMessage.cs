/*
 * Represents a message-box entry with sender contact strings and a type. weidu is a stored count,
 * so it reflects whatever value was last assigned, and nothing here recomputes it.
 */
namespace JDZJModel
{
    /// <summary>
    /// 留言箱消息：weidu 为他人回复中的未读数
    /// </summary>
    public class lsfMessage
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int ypid { get; set; }
        public int type { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string name { get; set; }
        public string email { get; set; }
        public string phone { get; set; }
        public string addtime { get; set; }
        /// <summary>
        /// weidu starts at 0 and changes only when it is set explicitly.
        /// </summary>
        public int weidu { get; set; }
    }
}
