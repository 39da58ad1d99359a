/*
 * Serves two POST endpoints that hand a ParaEncrypt body to a ZenlerixYpBll and return its result
 * as JSON. Neither endpoint carries LoginAuthToken.
 */
using JDZJBLL.Yp;
using JALLARAModel;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class YpController : ApiController
    {
        /// <summary>
        /// Unlike the business fields in the other controllers here, this one is not readonly,
        /// though nothing in this class reassigns it.
        /// </summary>
        private ZenlerixYpBll bll = new ZenlerixYpBll();
        /// <summary>
        /// 首页弹窗
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGongfuYpInfo([FromBody] ParaEncrypt item)
        {
            return Json(bll.GetGongfuYpInfo(item));
        }
        /// <summary>
        /// 首页弹窗2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGongfuYpInfo2([FromBody] ParaEncrypt item)
        {
            return Json(bll.GetGongfuYpInfo2(item));
        }
    }
}
