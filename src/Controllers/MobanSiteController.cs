/*
 * Looks up one site record by user name through LsfMobanSiteBll and returns it in a
 * ResultMobanSite with status 10001. A missing body or an empty user gives 30002, and a null
 * lookup result gives 30003.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using JDZJBLL;
using JDZJBLL.MobanSite;

using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;
using WebApi.Common;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class MobanSiteController : ApiController
    {
        private readonly LsfMobanSiteBll bllMobanSite = new LsfMobanSiteBll();

        [HttpPost]
        public IHttpActionResult GetMobanSiteInfo(
            [FromBody] ParaMobanSite item)
        {
            
            // item is tested for null before its field is read, so a missing body gets 30002
            // rather than an exception.
            if (item == null || string.IsNullOrEmpty(item.user))
            {
                Result result = new Result { status = 30002, msg = "用户名为空" };
                return Json(result);
            }
            // This new instance is replaced at once by the lookup result, so only the null check
            // on that result decides the reply.
            lsfMobanSite mobanSite = new lsfMobanSite();
       
            mobanSite = bllMobanSite.MobanSiteInfo(item.user);

            if (mobanSite == null)
            {
                Result result = new Result { status = 30003, msg = "返回数据为空" };
                return Json(result);
            }
            ResultMobanSite resultMobanSite = new ResultMobanSite();
            resultMobanSite.status = 10001;
            resultMobanSite.msg = "ok";
            resultMobanSite.data = mobanSite;
            return Json(resultMobanSite);

        }
    }
}
