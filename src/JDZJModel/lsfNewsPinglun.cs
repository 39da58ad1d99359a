/*
 * Represents a comment row that carries the commenter's name and photo and an article title. zan
 * is a stored like count. The same object also holds paging for comment lists.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯评论
    /// </summary>
    public class lsfNewsPinglun
    {
        public int id { get; set; }
        public int nid { get; set; }
        public int uid { get; set; }
        public string content { get; set; }
        /// <summary>
        /// zan is assigned rather than counted from like rows here.
        /// </summary>
        public int zan { get; set; }
        public string addtime { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public string title { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
