namespace JDZJModel
{
    /// <summary>
    /// 简历校园经历（type 类别、name 名称、remark 描述；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class lsfResumeSchool
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public string type { get; set; }
        public string name { get; set; }
        public string remark { get; set; }
        public int jaID { get; set; }
    }
}
