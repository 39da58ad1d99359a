/*
 * Company row that also carries keyword, page and pagesize, so an instance can act as a filter as
 * well as a record; ybhCompany reuses a subset of these members with identical names and types.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业
    /// </summary>
    public class zenlerixCompany
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        /// <summary>
        /// isvip, is500, istyc, isxsp, isbianyi and jobtongbu are ints, so nothing limits them to 0
        /// and 1.
        /// </summary>
        public int isvip { get; set; }
        public string vipenddate { get; set; }
        public int state { get; set; }
        public int tradeid { get; set; }
        public int porpertyid { get; set; }
        public int sizeid { get; set; }
        public int areaid { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public string logo { get; set; }
        public string email { get; set; }
        public string weixin { get; set; }
        public int jobtongbu { get; set; }
        public int is500 { get; set; }
        public int istyc { get; set; }
        public int isxsp { get; set; }
        public int isbianyi { get; set; }
        public string addtime { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
