/*
 * Property bag for one delivered-job row; oid, uid, relid and comuid are plain int links, and
 * jobname and comname are name strings beside them with no check that they match.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 一键求职统计：一键求职投向的职位（islook 1 企业已读）
    /// </summary>
    public class zenlerixOnebuttonJobTj
    {
        public int id { get; set; }
        public int oid { get; set; }
        public int uid { get; set; }
        public int relid { get; set; }
        public string jobname { get; set; }
        public int comuid { get; set; }
        public string comname { get; set; }
        public int islook { get; set; }
        public string addtime { get; set; }
    }
}
