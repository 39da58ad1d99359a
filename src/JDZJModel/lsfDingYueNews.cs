/*
 * Represents a pushed message row that also carries pageIndex and pageSize. Those names differ
 * from the page and pagesize used by most other classes here, so serialized names differ too.
 * addtime stays a string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 订阅推送消息
    /// </summary>
    public class lsfDingYueNews
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int jobid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public int look { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
