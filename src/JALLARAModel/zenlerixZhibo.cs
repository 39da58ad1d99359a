/*
 * Property bag for one stream. begintime, starttime and endtime are separate strings, jobids is a
 * single string, and name, photo and jobCount sit beside the stored fields. The state codes are
 * plain ints, so nothing here controls moves between states.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 直播与直播预告：state 0 预告，1 直播中，2 已结束，3 违规关闭
    /// </summary>
    public class zenlerixZhibo
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string begintime { get; set; }
        public string starttime { get; set; }
        public string endtime { get; set; }
        public int state { get; set; }
        public string streamName { get; set; }
        public string jobids { get; set; }
        public int viewCount { get; set; }
        public int duration { get; set; }
        public string jhimg { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public int jobCount { get; set; }
        public string addtime { get; set; }
    }
}
