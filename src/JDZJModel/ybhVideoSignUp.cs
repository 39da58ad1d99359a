/*
 * A sign-up row that links video vid, applicant uid and cuid with an integer state. It also holds
 * copied name, mobile, title and addtime text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 视频报名：state 1 为待选
    /// </summary>
    public class ybhVideoSignUp
    {
        public int id { get; set; }
        public int vid { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int state { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string title { get; set; }
        public string addtime { get; set; }
    }
}
