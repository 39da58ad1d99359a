/*
 * Property bag that mixes stored fields with paging inputs: page and pagesize travel beside the
 * row data, so one instance can act as both record and query.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业关注的人才
    /// </summary>
    public class zenlerixCompanyResume
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public int ruid { get; set; }
        public string name { get; set; }
        public string detailsName { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
