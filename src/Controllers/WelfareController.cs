/*
 * Passes the posted welfare filter straight to the business layer and returns its result as JSON,
 * with no checks or status wrapping in the controller.
 */
using JDZJBLL;
using JDZJModel;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 福利接口（PC版接口）
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class WelfareController : ApiController
    {
        readonly LsfWelfareBll bll = new LsfWelfareBll();

        /// <summary>
        /// 福利列表
        /// </summary>
        /// <param name="item">根参数：offset lx(福利类型：0社会福利；1公司福利)</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetWelfareList([FromBody]lsfWelfare item)
        {
            return Json(bll.GetList(item));
        }
    }
}
