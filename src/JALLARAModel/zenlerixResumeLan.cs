/*
 * Holds one language entry of a résumé as plain settable properties.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 简历语言能力（lanid 语种、quaid 掌握程度；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class zenlerixResumeLan
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public int lanid { get; set; }
        public int quaid { get; set; }
        /// <summary>
        /// Defaults to 0 when a caller leaves it unset.
        /// </summary>
        public int jaID { get; set; }
    }
}
