/*
 * Video publish input with typeid and cid as ints, and title, pic, url, content and jobids as
 * strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 发布视频参数：jobids 为关联职位（逗号分隔）
    /// </summary>
    public class ParaVideoPublish
    {
        public int typeid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public string content { get; set; }
        public int cid { get; set; }
        public string jobids { get; set; }
    }
}
