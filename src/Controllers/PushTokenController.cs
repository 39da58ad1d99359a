/*
 * Forwards a push-token registration body to ZenlerixPushTokenBll and serializes the
 * PushTokenResult it returns.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    ///推送
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class PushTokenController : ApiController
    {
        private readonly ZenlerixPushTokenBll bll = new ZenlerixPushTokenBll();

        /// <summary>
        /// 添加推送信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public IHttpActionResult AddPushToken([FromBody]ParaEncrypt item)
        {
            // With no verb attribute, Web API's naming convention applies; the action name starts
            // with no HTTP verb, so it accepts POST.
            PushTokenResult jsonResult = bll.AddPushToken(item);
            return Json(jsonResult);
        }
    }
}
