namespace JDZJModel
{
    /// <summary>
    /// 分享文案（链接中 {0} 为对象 id、{1} 为类型）
    /// </summary>
    public class lsfShareText
    {
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
    }
}
