/*
 * Every member has the same name and type as a member of zenlerixCompany, which additionally holds
 * email, weixin, state, paging and other fields.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业（视频招聘 APP）
    /// </summary>
    public class ybhCompany
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public int tradeid { get; set; }
        public int porpertyid { get; set; }
        public int sizeid { get; set; }
        public int areaid { get; set; }
        public string address { get; set; }
        public string intro { get; set; }
        public string logo { get; set; }
        /// <summary>
        /// An int flag, not bool, so values other than 0 and 1 can be stored.
        /// </summary>
        public int isbianyi { get; set; }
    }
}
