/*
 * Notice query filtered by uid, type and OwnerId with pageIndex/pageSize paging; omitted values
 * bind as 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 消息参数（视频招聘端）：type 消息分类，OwnerId 消息类型
    /// </summary>
    public class ParaNotice
    {
        public int uid { get; set; }
        public int type { get; set; }
        public int OwnerId { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
