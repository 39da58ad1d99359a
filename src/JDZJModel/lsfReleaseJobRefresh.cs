/*
 * Represents a refresh record whose jobids is a single string of ids. type, num and days are ints.
 * refreshtime, enddate and addtime are text, so this class neither computes nor validates the end
 * date.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位刷新记录（type 1 积分，2 点数；days 30 为每日18点自动刷新）
    /// </summary>
    public class lsfReleaseJobRefresh
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string jobids { get; set; }
        public int type { get; set; }
        public int num { get; set; }
        public int days { get; set; }
        public string refreshtime { get; set; }
        public string enddate { get; set; }
        public string addtime { get; set; }
    }
}
