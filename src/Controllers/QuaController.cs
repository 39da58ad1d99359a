/*
 * Returns the full certificate list from ZenlerixQuaBll wrapped in a QuaResult, or 30001 instead
 * when the list is null or empty.
 */
using JDZJBLL;
using JALLARAModel;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 证书
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class QuaController : ApiController
    {
        private readonly ZenlerixQuaBll quaBll = new ZenlerixQuaBll();

        /// <summary>
        /// 证书列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetQuaList()
        {

            // No request body is read and GetList takes no filter, so every caller gets the same
            // list.
            List<zenlerixQua> quas = quaBll.GetList();
            if (quas == null || quas.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            // Success uses status 10001 and msg "ok", the same shape ProfessionalController's list
            // replies use.
            QuaResult jsonResult = new QuaResult();
            jsonResult.status = 10001;
            jsonResult.msg = "ok";
            jsonResult.dataList = quas;
            return Json(jsonResult);
        }
    }
}
