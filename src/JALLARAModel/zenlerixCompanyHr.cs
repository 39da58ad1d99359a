/*
 * Plain property bag for one HR sub-account with no logic; addtime is a string, so its date format
 * is set by whoever fills it.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业 HR 子账号
    /// </summary>
    public class zenlerixCompanyHr
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int comid { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string email { get; set; }
        public string zhiwei { get; set; }
        public string addtime { get; set; }
    }
}
