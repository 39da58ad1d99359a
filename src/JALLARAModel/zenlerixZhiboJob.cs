/*
 * Property bag for one displayed job; salary is free text and num is a plain int with no bound.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 直播中展示的职位
    /// </summary>
    public class zenlerixZhiboJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string jobname { get; set; }
        public string salary { get; set; }
        public int num { get; set; }
        public string addtime { get; set; }
    }
}
