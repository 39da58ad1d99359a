/*
 * Represents an interview invitation tied to an application through jaid. It holds time, address
 * and contact strings, a state int, and display names and paging fields on the same object. mstime
 * and addtime are text, so no date validation happens here.
 */
namespace JDZJModel
{
    /// <summary>
    /// 面试邀请
    /// </summary>
    public class lsfJobInterview
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        /// <summary>
        /// jaid links to an application row by id. 0 means no application has been assigned.
        /// </summary>
        public int jaid { get; set; }
        public string mstime { get; set; }
        public string address { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string content { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
        public string jobname { get; set; }
        public string comname { get; set; }
        public string name { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
