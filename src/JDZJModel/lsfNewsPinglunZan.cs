/*
 * Records a like as a pairing of a comment id, pid, and a user id, uid.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯评论点赞
    /// </summary>
    public class lsfNewsPinglunZan
    {
        public int id { get; set; }
        public int pid { get; set; }
        public int uid { get; set; }
    }
}
