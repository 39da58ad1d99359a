/*
 * Exposes create, batch-delete and list operations for company subsidy records. Each action passes
 * the request body to one ZenlerixCompanyButieBll call and serializes its result unchanged; the
 * two writes require LoginAuthToken, while listing carries no token attribute.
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
    public class CompanyButieController : ApiController
    {
        /// <summary>
        /// Created with each controller, so there is one per request under Web API's default
        /// activation.
        /// </summary>
        readonly ZenlerixCompanyButieBll bll = new ZenlerixCompanyButieBll();

        /// <summary>
        /// 发布补贴
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyButie([FromBody] zenlerixCompanyButie item)
        {
            return Json(bll.Insert(item));
        }

        /// <summary>
        /// 删除补贴
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyButieMore([FromBody] zenlerixCompanyButie item)
        {
            // Batch deletion; the business layer decides from the body which records go.
            return Json(bll.DeleteMore(item));
        }

        /// <summary>
        /// 招聘补贴列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyButieList([FromBody] zenlerixCompanyButie item)
        {
            var list = bll.GetList(item);
            return Json(list);
        }
    }
}
