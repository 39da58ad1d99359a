/*
 * Property bag for one message row; type and look are plain ints and addtime is a string, so no
 * value range or format is enforced here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 聊天内容：fuid 发送者，tuid 接收者，look 是否已读
    /// </summary>
    public class zenlerixConversationContent
    {
        public int id { get; set; }
        public int cid { get; set; }
        public int fuid { get; set; }
        public int tuid { get; set; }
        public string content { get; set; }
        public int type { get; set; }
        public int look { get; set; }
        public string addtime { get; set; }
    }
}
