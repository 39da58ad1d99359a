/*
 * Adds title, content and pic strings directly on the envelope rather than nesting them in data.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 分享内容返回结果
    /// </summary>
    public class ShareResult : Result
    {
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
    }
}
