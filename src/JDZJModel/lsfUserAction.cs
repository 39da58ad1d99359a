/*
 * Pairs an action string with an integer tally that starts at 0.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户动作（count：热门统计次数）
    /// </summary>
    public class lsfUserAction
    {
        public string action { get; set; }
        public int count { get; set; }
    }
}
