/*
 * The six count fields and isFollow, isHuguan, state and tuijian are plain ints set by whoever
 * builds the object; nothing here derives them.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘用户（主页、关注、粉丝、通讯录、推荐）
    /// </summary>
    public class ybhUser
    {
        public int id { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        /// <summary>
        /// mobile is a string, so leading zeros and symbols are kept as sent.
        /// </summary>
        public string mobile { get; set; }
        public int type { get; set; }
        public int fansCount { get; set; }
        public int followCount { get; set; }
        public int likeCount { get; set; }
        public int videoCount { get; set; }
        public int newsCount { get; set; }
        public int wendaCount { get; set; }
        public int isFollow { get; set; }
        public int isHuguan { get; set; }
        public int state { get; set; }
        public int tuijian { get; set; }
        public string addtime { get; set; }
    }
}
