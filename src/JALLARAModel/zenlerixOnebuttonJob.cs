/*
 * Property bag for one setting; jobId and areaId are strings paired with display names, and state
 * and tjCount are plain ints with no bounds enforced here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 一键求职（state 1 开启 0 关闭）
    /// </summary>
    public class zenlerixOnebuttonJob
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string jobId { get; set; }
        public string jobName { get; set; }
        public string areaId { get; set; }
        public string areaName { get; set; }
        public string moneyName { get; set; }
        public int state { get; set; }
        public int tjCount { get; set; }
        public string addtime { get; set; }
    }
}
