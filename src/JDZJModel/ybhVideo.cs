/*
 * A video row that carries its own fields plus the uploader's name and photo, a company name, a
 * sign-up count and an isSignUp flag, all in one type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 视频（职场秀）
    /// </summary>
    public class ybhVideo
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int typeid { get; set; }
        public string typename { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public string content { get; set; }
        /// <summary>
        /// view is a plain int counter that starts at 0.
        /// </summary>
        public int view { get; set; }
        public int state { get; set; }
        /// <summary>
        /// isQixuan, isSlide and istuijian are separate int flags, so one video can set several of
        /// them.
        /// </summary>
        public int isQixuan { get; set; }
        public int isSlide { get; set; }
        public int istuijian { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public int signUpCount { get; set; }
        public int isSignUp { get; set; }
        public string comName { get; set; }
        /// <summary>
        /// addtime is a string, not a DateTime.
        /// </summary>
        public string addtime { get; set; }
    }
}
