/*
 * Manages a company's HR contacts through an open list action plus add, edit and delete actions
 * that require LoginAuthToken. Each action hands the body to one ZenlerixCompanyHrBll method and
 * serializes the result unchanged. Add and edit each have a jm variant that calls a separate
 * business-layer method with the same model.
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
    public class CompanyHrController : ApiController
    {
        /// <summary>
        /// Created with each controller, so per request under Web API's default activation.
        /// </summary>
        private readonly ZenlerixCompanyHrBll bll = new ZenlerixCompanyHrBll();

        /// <summary>
        /// 范围企业Hr列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyHrList([FromBody] zenlerixCompanyHr item)
        {
            var hrList = bll.GetCompanyHrList(item);
            return Json(hrList);
        }

        /// <summary>
        /// 添加
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyHr([FromBody] zenlerixCompanyHr item)
        {
            var result = bll.AddCompanyHr(item);
            return Json(result);
        }

        /// <summary>
        /// Variant of AddCompanyHr routed to AddCompanyHrjm, with the same token rule and body
        /// type.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyHrjm([FromBody] zenlerixCompanyHr item)
        {
            var result = bll.AddCompanyHrjm(item);
            return Json(result);
        }

        /// <summary>
        /// 编辑
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyHr([FromBody] zenlerixCompanyHr item)
        {
            var result = bll.EditCompanyHr(item);
            return Json(result);
        }

        /// <summary>
        /// Variant of EditCompanyHr routed to EditCompanyHrjm; any difference in behaviour lives in
        /// the business layer.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyHrjm([FromBody] zenlerixCompanyHr item)
        {
            var result = bll.EditCompanyHrjm(item);
            return Json(result);
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyHr([FromBody] zenlerixCompanyHr item)
        {
            // Deletion takes the same model as add and edit; DelCompanyHr decides which fields
            // identify the record.
            var result = bll.DelCompanyHr(item);
            return Json(result);
        }


    }
}
