/*
 * Carries resume metadata, location ids, job intentions, education links and attachments in one
 * flat row. Dates stay strings, and no parsing happens here. Paging and keyword fields let it act
 * as a list query too. The trailing string fields are independent of their int counterparts.
 * Setting province does not fill province1, and the reverse does not hold either, so each form
 * must be assigned explicitly.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历（列表行；求职意向与报名活动提交的字段，带 1 后缀或 U 前缀的为加密传输的副本）
    /// </summary>
    public class lsfResume
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        /// <summary>
        /// date, edittime and refreshdate are text, so any ordering by them depends on their string
        /// format.
        /// </summary>
        public string date { get; set; }
        public string edittime { get; set; }
        public string refreshdate { get; set; }
        public int state { get; set; }
        /// <summary>
        /// isdefault, refreshstate, tuijian and byj are plain int flags that read 0 when unset.
        /// </summary>
        public int isdefault { get; set; }
        public int refreshstate { get; set; }
        public int tuijian { get; set; }
        public int byj { get; set; }
        public string detailsName { get; set; }
        public string detailsName2 { get; set; }
        public int jnid { get; set; }
        public int jobid1 { get; set; }
        public int jobid2 { get; set; }
        /// <summary>
        /// sheng, shi, zhen and xiang form a second set of location ids, separate from province,
        /// city, county and town below.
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
        /// <summary>
        /// province, city, county and town are ints, and their string copies appear at the end of
        /// the class.
        /// </summary>
        public int province { get; set; }
        public int city { get; set; }
        public int county { get; set; }
        public int town { get; set; }
        public int quaid { get; set; }
        public string graduationtime { get; set; }
        public int jobType1 { get; set; }
        public int jobType2 { get; set; }
        public int gaoxiaoid { get; set; }
        public int proId { get; set; }
        /// <summary>
        /// banjiId and xuehaoId are strings, unlike the other ids, so they carry no numeric default
        /// and start as null.
        /// </summary>
        public string banjiId { get; set; }
        public string xuehaoId { get; set; }
        public int siteid { get; set; }
        /// <summary>
        /// keyword, page and pagesize are query inputs on the same object as the row data.
        /// </summary>
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
        /// <summary>
        /// These string fields mirror uid, sex, location, quaid and jobType values. Nothing
        /// converts between the two forms, so both sides must be set where each is needed.
        /// </summary>
        public string uid1 { get; set; }
        public string Usex { get; set; }
        public string province1 { get; set; }
        public string city1 { get; set; }
        public string county1 { get; set; }
        public string town1 { get; set; }
        public string quaId1 { get; set; }
        public string jobType11 { get; set; }
        public string jobType21 { get; set; }
    }
}
