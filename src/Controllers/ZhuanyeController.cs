/*
 * Single POST endpoint that binds a zenlerixZhuanye body, passes it to a per-request
 * ZenlerixZhuanyeBll and returns the result as JSON.
 */
using System.Net.Http;
using System.Web.Http;
using JDZJBLL;
using JALLARAModel;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ZhuanyeController : ApiController
    {
        private readonly ZenlerixZhuanyeBll bll = new ZenlerixZhuanyeBll();
        /// <summary>
        /// 专业
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetZhuanyeList([FromBody]zenlerixZhuanye item)
        {
            // The only attribute is HttpPost, so LoginAuthToken is not applied.
            return Json(bll.GetZhuanyeList(item));
        }
    }
}
