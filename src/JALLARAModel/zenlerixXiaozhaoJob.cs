/*
 * Property bag for one posting. type and nid are plain ints with no check here that they name an
 * existing event, salary and edu are free text, and num has no lower bound.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 校招职位（type、nid：所属活动；uid：企业）
    /// </summary>
    public class zenlerixXiaozhaoJob
    {
        public int id { get; set; }
        public int type { get; set; }
        public int nid { get; set; }
        public int uid { get; set; }
        public string jobname { get; set; }
        public string salary { get; set; }
        public int num { get; set; }
        public string edu { get; set; }
        public string address { get; set; }
        public string content { get; set; }
    }
}
