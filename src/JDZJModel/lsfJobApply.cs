/*
 * Represents an application row. It holds ids for the applicant, the company, the job and the
 * resume, several integer flags, and display strings copied onto the row. It also holds applycount
 * and the paging fields. All ints read 0 when unset, and the display names are assigned, not
 * looked up here.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位投递
    /// </summary>
    public class lsfJobApply
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int type { get; set; }
        public int ly { get; set; }
        public int wstype { get; set; }
        /// <summary>
        /// tjUid sits beside uid and cuid as a further user id. It reads 0 when not set.
        /// </summary>
        public int tjUid { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
        public string jobname { get; set; }
        public string comname { get; set; }
        public string name { get; set; }
        /// <summary>
        /// jobname, comname, name and detailsName are display strings stored with the row. They can
        /// differ from the data behind the ids if those change later.
        /// </summary>
        public string detailsName { get; set; }
        public int applycount { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
