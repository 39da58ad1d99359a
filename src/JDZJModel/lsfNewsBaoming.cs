/*
 * Represents a sign-up record with contact fields and a company name. jobids is a single string,
 * so splitting it is left to consumers. title is stored with the row, and page and pagesize allow
 * list queries on the same object.
 */
namespace JDZJModel
{
    /// <summary>
    /// 活动报名（sxhid 为资讯专区的招聘会/双选会 id；state：0 待审 1 通过 2 拒绝）
    /// </summary>
    public class lsfNewsBaoming
    {
        public int id { get; set; }
        public int sxhid { get; set; }
        public int uid { get; set; }
        public int type { get; set; }
        /// <summary>
        /// jobids holds several job ids in one string rather than as a list.
        /// </summary>
        public string jobids { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public int state { get; set; }
        public string companyname { get; set; }
        public string title { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
