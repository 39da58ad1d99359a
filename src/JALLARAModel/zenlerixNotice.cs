/*
 * Property bag that doubles as record and query: stored fields such as type, look and date sit
 * beside pageIndex and pageSize, so one instance can carry either a notice or a page request.
 * Every member is a plain auto-property, so the lx rule for whether uid or cuid receives the
 * notice is not enforced here, and num, group and jhType carry no rules of their own.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 消息通知：lx=0 接收者为 uid（个人），lx=1 接收者为 cuid（企业）；type 见 ZenlerixNoticeBll
    /// </summary>
    public class zenlerixNotice
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int lx { get; set; }
        public int type { get; set; }
        public int otherid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int ncID { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string date { get; set; }
        public int index { get; set; }
        public int look { get; set; }
        public int isHuiHua { get; set; }
        public int state { get; set; }
        public int userType { get; set; }
        public int otherUid { get; set; }
        public string otherName { get; set; }
        public int num { get; set; }
        public int group { get; set; }
        public int jhType { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
