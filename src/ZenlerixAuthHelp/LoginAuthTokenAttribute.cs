/*
 * Provides two Web API authorization filters, one requiring a valid unexpired login token and one
 * a valid signature from GenerateToken2, both read from the token request header. A failed check
 * sets a ready-made response, which stops the action from running.
 */
using System.Net;
using System.Net.Http;
using System.Text;
using System.Web.Http.Controllers;
using System.Web.Http.Filters;

namespace ZenlerixAuthHelp
{
    /// <summary>
    /// 登录验证：请求头 token 须为有效未过期的登录令牌
    /// </summary>
    public class LoginAuthTokenAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            // Passing an empty string makes GetTokenModel read the token from the request header.
            if (GenerateToken.GetTokenModel("") == null)
            {
                actionContext.Response = Refuse();
            }
        }

        /// <summary>
        /// 未登录的返回
        /// </summary>
        internal static HttpResponseMessage Refuse()
        {
            // Rejection uses HTTP 200 with status 30001 in the JSON body, so clients must inspect
            // the body, not the status code.
            return new HttpResponseMessage(HttpStatusCode.OK)
            {
                Content = new StringContent("{\"status\":30001,\"msg\":\"未登录或登录已超时，请重新登录\"}", Encoding.UTF8, "application/json")
            };
        }
    }

    /// <summary>
    /// 机构签名验证：请求头 token 须为 GenerateToken2 生成的有效签名
    /// </summary>
    public class AuthTokenAttribute : AuthorizationFilterAttribute
    {
        public override void OnAuthorization(HttpActionContext actionContext)
        {
            if (!GenerateToken2.Check())
            {
                actionContext.Response = LoginAuthTokenAttribute.Refuse();
            }
        }
    }
}
