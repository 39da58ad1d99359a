/*
 * Property bag for one saved phrase owned by uid; px is a plain int, and no sorting by it happens
 * here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 自定义常用语：name 服务名称，px 排序
    /// </summary>
    public class zenlerixZidingyiConversation
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string content { get; set; }
        public int px { get; set; }
        public string addtime { get; set; }
    }
}
