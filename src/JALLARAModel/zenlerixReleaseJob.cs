/*
 * Flat property bag for one job posting. It holds location codes, salary, contact data, moderation
 * flags and timestamps, with no logic, and zenlerixReleaseJob2 extends it with paging inputs.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 企业发布的职位
    /// </summary>
    public class zenlerixReleaseJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string jobname { get; set; }
        public int type { get; set; }
        public int zwtype { get; set; }
        public int tradeid { get; set; }
        public int province { get; set; }
        public int city { get; set; }
        public int county { get; set; }
        public int addressid { get; set; }
        public string address { get; set; }
        /// <summary>
        /// Coordinates are doubles with no range check.
        /// </summary>
        public double lng { get; set; }
        public double lat { get; set; }
        public int num { get; set; }
        public string edu { get; set; }
        public string exp { get; set; }
        public int sex { get; set; }
        public string age { get; set; }
        /// <summary>
        /// salary is free text while minsalary and maxsalary are ints; nothing here keeps them
        /// consistent.
        /// </summary>
        public string salary { get; set; }
        public int minsalary { get; set; }
        public int maxsalary { get; set; }
        public string welfare { get; set; }
        public string content { get; set; }
        public string lxr { get; set; }
        public string phone { get; set; }
        public string email { get; set; }
        public string pic { get; set; }
        public string video { get; set; }
        /// <summary>
        /// state, shenhe and dongjie are separate plain ints; no combination of them is validated.
        /// </summary>
        public int state { get; set; }
        public int shenhe { get; set; }
        public int dongjie { get; set; }
        public int hits { get; set; }
        public int isfx { get; set; }
        public int fxnum { get; set; }
        public int istop { get; set; }
        public int istuijian { get; set; }
        public int wstype { get; set; }
        /// <summary>
        /// All four timestamps are strings, so sorting or comparing them depends on their text
        /// format.
        /// </summary>
        public string addtime { get; set; }
        public string updatetime { get; set; }
        public string refreshdate { get; set; }
        public string enddate { get; set; }
        public string companyname { get; set; }
    }
}
