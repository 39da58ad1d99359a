namespace JALLARAModel
{
    /// <summary>
    /// 简历工作经历（date1 开始、date2 结束、coname 公司、tradeid 行业、job 职位、des 工作描述；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class zenlerixResumeJobExp
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string coname { get; set; }
        public int tradeid { get; set; }
        public string job { get; set; }
        public string des { get; set; }
        public int jaID { get; set; }
    }
}
