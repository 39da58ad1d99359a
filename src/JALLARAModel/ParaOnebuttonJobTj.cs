/*
 * Query with objtId, uid and comuid plus paging; all ints, so a missing one binds as 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 一键求职统计参数（uid 求职者，comuid 企业）
    /// </summary>
    public class ParaOnebuttonJobTj
    {
        public int objtId { get; set; }
        public int uid { get; set; }
        public int comuid { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
