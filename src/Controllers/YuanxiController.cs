/*
 * Single POST endpoint that binds a zenlerixYuanxi body, passes it to a per-request
 * ZenlerixYuanxiBll and returns the result as JSON.
 */
using System.Net.Http;
using System.Web.Http;
using JDZJBLL;
using JALLARAModel;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class YuanxiController : ApiController
    {
        private readonly ZenlerixYuanxiBll bll = new ZenlerixYuanxiBll();
        /// <summary>
        /// 院系
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetYuanxiList([FromBody]zenlerixYuanxi item)
        {
            // The only attribute is HttpPost, so LoginAuthToken is not applied here.
            return Json(bll.GetYuanxiList(item));
        }
    }
}
