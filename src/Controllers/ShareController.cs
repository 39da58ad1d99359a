/*
 * Returns share information for several kinds of content through five public POST actions. Each
 * hands its input to one YbhShareBll method and returns the result as JSON, with no checks. The
 * inputs differ: one action takes ParaShare, three take ParaEncrypt, and one takes no body at all.
 */
using JDZJModel;
using JDZJBLL;
using System.Net.Http;
using System.Web.Http;
using LsfAuthHelp;
using log4net;

namespace WebApi.Controllers
{
    /// <summary>
    /// ShareController
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ShareController : ApiController
    {
        /// <summary>
        /// Shared by all five actions; apart from this reference the controller holds no state
        /// between calls.
        /// </summary>
        private readonly YbhShareBll bll = new YbhShareBll();
        /// <summary>
        /// 获取分享信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShareMessage(ParaShare item)
        {
            // There is no [FromBody] here, but ParaShare is a complex type, so Web API still reads
            // it from the request body.
            var model = bll.GetShareMessage(item);
            return Json(model);
        }

        /// <summary>
        /// 获取封面图片分享信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetQyShareMessage([FromBody] ParaEncrypt item)
        {
            var re = bll.GetQyShareMessage(item);
            return Json(re);
        }

        /// <summary>
        /// 获取站点分享信息
        /// </summary>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetSatte()
        {
            // GetSatte reads nothing from the request, so every caller gets the same result for
            // the current business-layer state.
            var d = bll.GetSatte();
            return Json(d);
        }
        /// <summary>
        /// 专区直播分享链接
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetZhiboShareMessage([FromBody] ParaEncrypt item)
        {
            var re = bll.GetZhiboShareMessage(item);
            return Json(re);
        }

        /// <summary>
        /// 获取E家工夫分享信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetJdzjGongfuShareMessage([FromBody] ParaEncrypt item)
        {
            var re = bll.GetJdzjGongfuShareMessage(item);
            return Json(re);
        }
    }
}
