/*
 * Returns 专业 lists from ZenlerixProfessionalBll. Both actions send the request model to the
 * business layer and answer 30001 when the list is null or empty. Otherwise they wrap the list in
 * a ProfessionalResult with status 10001 and msg "ok".
 */
using JDZJBLL;
using JALLARAModel;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 专业
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ProfessionalController : ApiController
    {
        private readonly ZenlerixProfessionalBll bll = new ZenlerixProfessionalBll();

        /// <summary>
        /// 专业列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetProfessionalList([FromBody]zenlerixProfessional item)
        {
            List < zenlerixProfessional > dataList = bll.GetList(item);
            // Null and an empty list get the same 30001 reply, so clients never see an empty
            // dataList from this action.
            if (dataList==null || dataList.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            // The list is wrapped rather than returned bare, so the reply carries the same status
            // and msg fields as the error Result above.
            ProfessionalResult jsonResult = new ProfessionalResult();
            jsonResult.status = 10001;
            jsonResult.msg = "ok";
            jsonResult.dataList = dataList;
            return Json(jsonResult);
        }
        /// <summary>
        /// 专业列表 - 当前添加或更新
        /// 目前已知该方法为HR河狸典-我的委托中使用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetProfessionalListByPage([FromBody]zenlerixProfessional item)
        {
           // Same checks and wrapping as GetProfessionalList; only the business call that builds
           // the list differs.
           List < zenlerixProfessional > dataList = bll.GetProfessionalListByPage(item);
            if (dataList== null ||dataList.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            ProfessionalResult jsonResult = new ProfessionalResult();
            jsonResult.status = 10001;
            jsonResult.msg = "ok";
            jsonResult.dataList = dataList;
            return Json(jsonResult);
        }
    }
}
