/*
 * A flattened view in which the resume columns come first and the profile columns follow from
 * ubname down. All of them are mutable auto-properties with no initializers.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历详情（简历与个人基本信息）
    /// </summary>
    public class lsfVResume
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// date, edittime and refreshdate are strings, so ordering by them is textual unless they
        /// are parsed.
        /// </summary>
        public string date { get; set; }
        public string edittime { get; set; }
        public string refreshdate { get; set; }
        /// <summary>
        /// state, isdefault and refreshstate are plain ints, and this type places no limit on their
        /// values.
        /// </summary>
        public int state { get; set; }
        public int isdefault { get; set; }
        public int refreshstate { get; set; }
        public string detailsName { get; set; }
        public string detailsName2 { get; set; }
        public int jnid { get; set; }
        public int jobid1 { get; set; }
        public int jobid2 { get; set; }
        /// <summary>
        /// sheng, shi, zhen and xiang are integer region codes, separate from the provinceJZ to
        /// townJZ set below.
        /// </summary>
        public int sheng { get; set; }
        public int shi { get; set; }
        public int zhen { get; set; }
        public int xiang { get; set; }
        public int wtid { get; set; }
        public string goalScore { get; set; }
        public string fujian { get; set; }
        public string video { get; set; }
        public string ubname { get; set; }
        public int sex { get; set; }
        public string birthday { get; set; }
        public string photo { get; set; }
        public int provinceJZ { get; set; }
        public int cityJZ { get; set; }
        public int countyJZ { get; set; }
        public int townJZ { get; set; }
        public int quaId { get; set; }
        public string graduationTime { get; set; }
        public int gaoxiaoid { get; set; }
        public int proId { get; set; }
        /// <summary>
        /// As in the profile record, banjiId and xuehaoId are strings, but here they start as null.
        /// </summary>
        public string banjiId { get; set; }
        public string xuehaoId { get; set; }
    }
}
