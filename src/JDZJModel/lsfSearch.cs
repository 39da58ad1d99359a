namespace JDZJModel
{
    /// <summary>
    /// 搜索结果项（kind：job 职位 company 企业 danwei 单位 news 资讯 wenda 问答 study 学堂 video 视频 jobfair 招聘会）
    /// </summary>
    public class lsfSearch
    {
        public int id { get; set; }
        public string kind { get; set; }
        public string title { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public int uid { get; set; }
        public string addtime { get; set; }
    }
}
