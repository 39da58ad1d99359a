using JDZJModel;

namespace LsfAuthHelp
{
    /// <summary>
    /// 登录令牌（实现见 ZenlerixAuthHelp.GenerateToken）
    /// </summary>
    public static class GenerateToken
    {
        /// <summary>
        /// 解析令牌；token 为空时取当前请求头 token。无效或过期时返回 null
        /// </summary>
        public static lsfUser GetTokenModel(string token)
        {
            var u = ZenlerixAuthHelp.GenerateToken.GetTokenModel(token);
            return u == null ? null : new lsfUser { id = u.id, uname = u.uname, denyloginState = u.denyloginState };
        }
    }

    /// <summary>
    /// 登录验证（同 ZenlerixAuthHelp.LoginAuthTokenAttribute）
    /// </summary>
    public class LoginAuthTokenAttribute : ZenlerixAuthHelp.LoginAuthTokenAttribute
    {
    }
}
