/*
 * Daily task response declaring its own status and msg rather than deriving from Result; the
 * sign-in flag qiandao is an int, not a bool.
 */
namespace JDZJModel
{
    /// <summary>
    /// 每日任务返回结果：今日是否签到、今日所得积分、积分余额、每日任务
    /// </summary>
    public class EverydayRenwuResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int qiandao { get; set; }
        public int todayIntegral { get; set; }
        public int integral { get; set; }
        public System.Collections.Generic.List<lsfRenwu> dataList { get; set; }
    }
}
