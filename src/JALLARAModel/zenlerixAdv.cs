namespace JALLARAModel
{
    /// <summary>
    /// 广告（lx：1职来职往 2企业版 3便宜聘 4校园聘 5校招帮Web 6校招帮APP 7校友会）
    /// </summary>
    public class zenlerixAdv
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
        public int lx { get; set; }
        public int sort { get; set; }
    }
}
