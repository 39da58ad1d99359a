/*
 * Offers one token-guarded POST action that passes the request body to
 * ZenlerixCompanyEmailBll.GetCompanyEmailList and serializes the result unchanged, so any
 * filtering or empty-result handling comes from the business layer.
 */
using System.Web.Http;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using Swagger.Net.Annotations;
using System.Net.Http;
using System.Web;
using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Web.Http.Routing;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class CompanyEmailController : ApiController
    {
        private readonly ZenlerixCompanyEmailBll bll = new ZenlerixCompanyEmailBll();

        /// <summary>
        /// 获取求职反馈
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyEmailList([FromBody] zenlerixCompanyEmail item)
        {
            var emailList = bll.GetCompanyEmailList(item);
            return Json(emailList);
        }
    }
}
