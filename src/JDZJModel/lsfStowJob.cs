/*
 * A saved-job row linking uid, cuid and relid. It carries the job name, salary text, an integer
 * city and the company name inline.
 */
namespace JDZJModel
{
    /// <summary>
    /// 收藏的职位
    /// </summary>
    public class lsfStowJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public string jobname { get; set; }
        public string salary { get; set; }
        public int city { get; set; }
        public string comname { get; set; }
        public string addtime { get; set; }
    }
}
