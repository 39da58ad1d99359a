/*
 * Broad resume input covering many calls: ids for the user, record, relation and resume, names and
 * a date, job and region ids, state flags, an attachment string and keyword paging; fields that
 * are not set keep their C# defaults.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历参数（加密参数 data 解密后也是这些字段）
    /// </summary>
    public class ParaResume
    {
        public int uid { get; set; }
        public int id { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// The date is a string, not a DateTime, so any parsing is left to the code that reads it.
        /// </summary>
        public string date { get; set; }
        public string detailsName { get; set; }
        public string detailsName2 { get; set; }
        public int jnid { get; set; }
        public int jobid1 { get; set; }
        public int jobid2 { get; set; }
        public int sheng { get; set; }
        public int shi { get; set; }
        public int zhen { get; set; }
        public int xiang { get; set; }
        public int wtid { get; set; }
        public string goalScore { get; set; }
        public int state { get; set; }
        public string fujian { get; set; }
        public int refreshstate { get; set; }
        public int rpouid { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
