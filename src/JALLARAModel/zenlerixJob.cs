using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业宣传图片
    /// </summary>
    public class zenlerixJob
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
    }

    /// <summary>
    /// 企业宣传图片列表结果
    /// </summary>
    public class JobReault
    {
        public int status { get; set; }
        public string msg { get; set; }
        public List<zenlerixJob> dataList { get; set; }
    }

    /// <summary>
    /// 宣传模板
    /// </summary>
    public class zenlerixNews_WordMoban
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
    }

    /// <summary>
    /// 宣传模板列表结果
    /// </summary>
    public class NewsWordMobanResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public List<zenlerixNews_WordMoban> dataList { get; set; }
    }
}
