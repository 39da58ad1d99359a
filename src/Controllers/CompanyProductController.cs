/*
 * Exposes listing, adding, editing and deleting of company products as four POST actions. Each one
 * passes the bound zenlerixCompanyProduct straight to one ZenlerixCompanyProductBll method and
 * returns that method's CompanyProductResult as JSON. The controller adds no checks or status
 * codes of its own; all of those come from the BLL. The listing action has no LoginAuthToken
 * attribute, while the three write actions do.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 公司产品设置
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CompanyProductController : ApiController
    {
        /// <summary>
        /// Web API builds one controller per request, so this BLL keeps no state between calls.
        /// </summary>
        private readonly ZenlerixCompanyProductBll bll = new ZenlerixCompanyProductBll();

        /// <summary>
        /// 获取公司产品列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCompanyProductList([FromBody] zenlerixCompanyProduct item)
        {
            // Any filter or paging fields in item are interpreted by the BLL. An empty request
            // body reaches it as a null item.
            CompanyProductResult result = bll.GetCompanyProductList(item);

            return Json(result);
        }

        /// <summary>
        /// 添加公司信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyProduct([FromBody] zenlerixCompanyProduct item)
        {
            CompanyProductResult result = bll.AddCompanyProduct(item);

            return Json(result);
        }

        /// <summary>
        /// 编辑公司信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyProduct([FromBody] zenlerixCompanyProduct item)
        {
            CompanyProductResult result = bll.EditCompanyProduct(item);

            return Json(result);
        }

        /// <summary>
        /// 删除公司信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyProduct([FromBody] zenlerixCompanyProduct item)
        {
            CompanyProductResult result = bll.DelCompanyProduct(item);

            return Json(result);
        }
    }
}
