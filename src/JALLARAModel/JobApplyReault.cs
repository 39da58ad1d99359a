/*
 * Declares status and msg itself instead of inheriting Result, so it carries no token.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 状态修改返回结果
    /// </summary>
    public class JobApplyReault
    {
        public int status { get; set; }
        public string msg { get; set; }
    }
}
