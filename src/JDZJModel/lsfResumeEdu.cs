namespace JDZJModel
{
    /// <summary>
    /// 简历教育经历（date1 开始、date2 结束、school 学校、proid 专业类别、proName2 专业名称、quaid 学历；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class lsfResumeEdu
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string school { get; set; }
        public int proid { get; set; }
        public string proName2 { get; set; }
        public int quaid { get; set; }
        public int jaID { get; set; }
    }
}
