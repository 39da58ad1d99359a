/*
 * Handles third-party login requests: each action that calls the business layer passes a
 * ParaOtherUserLogin body to a login method of ZenlerixOtherUserBll and serializes the returned
 * UserList. BelronexGrWxLogin and XspWxLogin first copy the Request-Origin header into
 * item.Origin, so the business layer receives that header's value. The other actions send the body
 * as received. None of the actions carry LoginAuthToken.
 */
using System.Web.Http;
using System.Web.Http.Description;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Web;

namespace WebApi.Controllers
{
    /// <summary>
    /// 第三方账号登录
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class OtherUserController : ApiController
    {
        /// <summary>
        /// Not readonly, unlike the business-layer fields of the other controllers, but nothing in
        /// this class reassigns it.
        /// </summary>
        private ZenlerixOtherUserBll bll = new ZenlerixOtherUserBll();
        /// <summary>
        /// 微信第三方登陆
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetWxLogin([FromBody]ParaOtherUserLogin item)
        {
            UserList jsonResult = bll.WxLogin(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// QQ第三方登陆
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetQQLogin([FromBody]ParaOtherUserLogin item)
        {
            UserList jsonResult = bll.QQLogin(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 微信第三方登陆(步骤一)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjWxLogin([FromBody]ParaOtherUserLogin item)
        {
            UserList jsonResult = bll.ByjWxLogin(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// QQ第三方登陆(步骤一)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjQQLogin([FromBody]ParaOtherUserLogin item)
        {
            return null;
        }

        /// <summary>
        /// 简历赢个人端微信接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult BelronexGrWxLogin([FromBody]ParaOtherUserLogin item)
        {
            // The header value overwrites any Origin the client put in the body; if the header is
            // absent, the collection indexer returns null and Origin becomes null.
            item.Origin = HttpContext.Current.Request.Headers["Request-Origin"];
            UserList jsonResult = bll.BelronexGrWxLogin(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// 新商聘个人端微信接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult XspWxLogin([FromBody]ParaOtherUserLogin item)
        {
            // Same header copy as in BelronexGrWxLogin, so an Origin supplied in the body is
            // replaced here too.
            item.Origin = HttpContext.Current.Request.Headers["Request-Origin"];
            UserList jsonResult = bll.XspWxLogin(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// 新优惠个人端微信接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult XyhWxLogin([FromBody]ParaOtherUserLogin item)
        {
            // Unlike the two actions above, no header is copied, so item.Origin is whatever the
            // JSON body carried.
            UserList jsonResult = bll.XyhWxLogin(item);
            return Json(jsonResult);
        }
    }
}
