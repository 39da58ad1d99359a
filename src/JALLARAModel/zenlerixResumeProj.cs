/*
 * Holds one project-experience entry of a résumé, tied to user uid and résumé resid.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 简历项目经验（date1 开始、date2 结束、name 项目名称、remark 项目描述；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class zenlerixResumeProj
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        /// <summary>
        /// Dates are kept as strings, so their format is not checked here.
        /// </summary>
        public string date1 { get; set; }
        public string date2 { get; set; }
        public string name { get; set; }
        public string remark { get; set; }
        public int jaID { get; set; }
    }
}
