/*
 * Returns the company property type list for a POST that takes no parameters. The list comes from
 * ZenlerixCompanyPorpertyBll.GetList and is sent back as JSON. A null or empty list becomes a
 * Result with status 30001. Any other list becomes a CompanyPorpertyResult with status 10001 and
 * msg "ok".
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
    /// 公司性质：国企非国企等
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class CompanyPorpertyController : ApiController
    {
        /// <summary>
        /// Created per controller, and Web API creates a controller per request, so this BLL lives
        /// for one request only.
        /// </summary>
        private readonly ZenlerixCompanyPorpertyBll companyPorpertyBll = new ZenlerixCompanyPorpertyBll();

        /// <summary>
        /// 获取公司性质列表
        /// </summary>
        /// <returns>公司性质列表</returns>
        [HttpPost]
        public IHttpActionResult GetComPorpertyList()
        {
            List<zenlerixCompanyPorperty> result = companyPorpertyBll.GetList();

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
                CompanyPorpertyResult tresult = new CompanyPorpertyResult();
                tresult.status = 10001;
                tresult.msg = "ok";
                tresult.dataList = result;

                return Json(tresult);
            }

        }
    }
}
