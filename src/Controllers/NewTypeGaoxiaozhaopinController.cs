/*
 * Returns the school recruitment list as JSON, passing nothing from the request to the business
 * object. It is hidden from generated API descriptions.
 */
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using JDZJModel.Newtonsoft.Json;
using WebApi.Codes;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 攀登专场 - 部院合Top校招
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewTypeGaoxiaozhaopinController : ApiController
    {
        /// <summary>
        /// Built fresh with each per-request controller instance.
        /// </summary>
        private readonly LsfNewTypeGaoxiaozhaopinBll bll = new LsfNewTypeGaoxiaozhaopinBll();

        /// <summary>
        /// 部院合Top校招列表展示
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewTypeGaoxiaozhaopinList()
        {
            //查询数据
            return Json(bll.GetNewTypeGaoxiaozhaopinList());
        }
    }
}
