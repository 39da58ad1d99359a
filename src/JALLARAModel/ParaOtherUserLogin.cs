/*
 * Login body with strings openid and Origin plus ints type, wstype and siteid that default to 0 if
 * absent.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 第三方登录参数（openid 由客户端的微信/QQ 登录取得）
    /// </summary>
    public class ParaOtherUserLogin
    {
        public string openid { get; set; }
        public int type { get; set; }
        public int wstype { get; set; }
        public int siteid { get; set; }
        public string Origin { get; set; }
    }
}
