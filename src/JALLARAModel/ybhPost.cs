/*
 * One row type for several post kinds, told apart by the int type; name and photo sit beside uid
 * so each item carries display data for that user.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘发布内容（资讯、问答、视频）及收藏、评论、点赞
    /// </summary>
    public class ybhPost
    {
        public int id { get; set; }
        public int type { get; set; }
        public int objid { get; set; }
        public int uid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public string addtime { get; set; }
    }
}
