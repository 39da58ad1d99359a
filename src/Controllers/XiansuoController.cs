/*
 * Accepts a submitted lead and returns the business layer's result as JSON. The endpoint needs no
 * login token and does no checking of its own.
 */
using JDZJBLL;
using JDZJModel;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 线索相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class XiansuoController : ApiController
    {
        private readonly LsfXiansuoBll bll = new LsfXiansuoBll();

        /// <summary>
        /// 提交线索（v3.10）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddXiansuo([FromBody]lsfXiansuo item)
        {
            return Json(bll.AddXiansuo(item));
        }
    }
}
