/*
 * Carries only ids and a jsState int for an exchange request. Every field reads 0 when unset.
 */
namespace JDZJModel
{
    /// <summary>
    /// 交换手机号/微信请求
    /// </summary>
    public class lsfJhMobileWeixin
    {
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int jsState { get; set; }
    }
}
