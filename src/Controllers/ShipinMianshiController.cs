/*
 * A single public POST action with no input returns the private video information built by
 * LsfShipinMianshiBll, as JSON.
 */
using JDZJModel;
using JDZJBLL;
using log4net;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Web;
using System.Web.Http;

namespace WebApi.Controllers
{
    /// <summary>
    /// 视频面试
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]

    public class ShipinMianshiController : ApiController
    {
        private readonly LsfShipinMianshiBll bll = new LsfShipinMianshiBll();

        /// <summary>
        /// 返回隐私视频信息
        /// </summary>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult BackYinShipin()
        {
            // No request data reaches BackYinShipin, so its result depends only on business-layer
            // state.
            return Json(bll.BackYinShipin());
        }
    }
}
