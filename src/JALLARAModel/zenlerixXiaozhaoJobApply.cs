/*
 * Property bag that serves both as an application row and as a page request through page and
 * pagesize. jobname, name and companyname are strings carried beside the ids, with no check that
 * they match jobid, uid or cuid.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 校招职位投递（type、nid：所属活动；cuid：企业；uid：学生；content：投诉/说明）
    /// </summary>
    public class zenlerixXiaozhaoJobApply
    {
        public int id { get; set; }
        public int type { get; set; }
        public int nid { get; set; }
        public int jobid { get; set; }
        public int cuid { get; set; }
        public int uid { get; set; }
        public string content { get; set; }
        public string jobname { get; set; }
        public string name { get; set; }
        public string companyname { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
