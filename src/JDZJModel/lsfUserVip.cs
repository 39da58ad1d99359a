/*
 * One mutable type holds both the membership plan fields and the account balance counters. Fields
 * that one use does not need stay 0 or null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户VIP：会员类型与账户余额（点数、积分、短信、视频面试、通话）
    /// </summary>
    public class lsfUserVip
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int utype { get; set; }
        public int vipid { get; set; }
        public string cardname { get; set; }
        public int type { get; set; }
        public int level { get; set; }
        public int lishi { get; set; }
        public int num { get; set; }
        /// <summary>
        /// money is decimal, while all the counters are ints.
        /// </summary>
        public decimal money { get; set; }
        public string description { get; set; }
        public int givedou { get; set; }
        /// <summary>
        /// callcount and callsurplus are separate ints, and this type does not keep them consistent
        /// with each other.
        /// </summary>
        public int callcount { get; set; }
        public int goutong { get; set; }
        public int topdays { get; set; }
        /// <summary>
        /// enddate is a string, so any expiry check must parse it.
        /// </summary>
        public string enddate { get; set; }
        public int integral { get; set; }
        public int dou { get; set; }
        public int smscount { get; set; }
        public int shipin { get; set; }
        public int callsurplus { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
