/*
 * Serves the company-size lookup list through a single POST action. The whole list comes from
 * ZenlerixComSizeBll.GetList and is returned as JSON. A null or empty list yields a bare Result
 * with status 30001. Any other list is wrapped in a ComSizeResult with status 10001 and msg "ok".
 */
using JDZJBLL;
using JALLARAModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 公司规模
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class ComSizeController : ApiController
    {
        /// <summary>
        /// Web API creates one controller per request, so this BLL instance is never shared between
        /// calls.
        /// </summary>
        private readonly ZenlerixComSizeBll bll = new ZenlerixComSizeBll();

        /// <summary>
        /// 获取公司规模列表
        /// </summary>
        /// <returns>公司规模列表</returns>
        [HttpPost]
        public IHttpActionResult GetComSizeList([FromBody] zenlerixComSize item)
        {
            List<zenlerixComSize> result = bll.GetList();

            // Null and zero-count lists are handled the same way, so callers get 30001 rather than
            // an empty dataList.
            if (result == null || result.Count <= 0)
            {
                return Json<Result>(new Result
                {
                    status = 30001,
                    msg = "未查到数据"
                });
            }
            else
            {
                ComSizeResult tresult = new ComSizeResult();
                tresult.status = 10001;
                tresult.msg = "ok";
                tresult.dataList = result;

                return Json(tresult);
            }

        }
    }
}
