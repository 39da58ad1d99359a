/*
 * Lists a company's pictures and adds, edits and deletes them. Each action forwards the body to
 * one ZenlerixCompanyPicBll method and serializes its result unchanged; listing carries no token
 * attribute, while the three writes require LoginAuthToken.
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
    public class CompanyPicController : ApiController
    {
        /// <summary>
        /// Created with each controller, so per request under Web API's default activation.
        /// </summary>
        private readonly ZenlerixCompanyPicBll bll = new ZenlerixCompanyPicBll();

        /// <summary>
        /// 范围企业列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyPicList([FromBody] zenlerixCompanyPic item)
        {
            var picList = bll.GetCompanyPicList(item);
            return Json(picList);
        }

        /// <summary>
        /// 添加
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyPic([FromBody] zenlerixCompanyPic item)
        {
            var result = bll.AddCompanyPic(item);
            return Json(result);
        }

        /// <summary>
        /// 编辑
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyPic([FromBody] zenlerixCompanyPic item)
        {
            var result = bll.EditCompanyPic(item);
            return Json(result);
        }

        /// <summary>
        /// 删除
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyPic([FromBody] zenlerixCompanyPic item)
        {
            // Deletion takes the same model as add and edit; DelCompanyPic decides which fields
            // identify the picture.
            var result = bll.DelCompanyPic(item);
            return Json(result);
        }
    }
}
