/*
 * Manages a company's team-showcase entries through four POST actions (list, add, edit and
 * delete), each guarded by LoginAuthToken. Each action forwards the bound zenlerixCompanyTeam to
 * the matching ZenlerixCompanyTeamBll method and serializes the CompanyTeamResult it returns.
 * Validation and status codes are decided in the BLL, not here.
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
    /// 公司 团队风采
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CompanyTeamController : ApiController
    {
        /// <summary>
        /// One BLL per controller, and so per request; nothing carries over between calls.
        /// </summary>
        private readonly ZenlerixCompanyTeamBll bll = new ZenlerixCompanyTeamBll();

        /// <summary>
        /// 获取公司团队风采列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyTeamList([FromBody] zenlerixCompanyTeam item)
        {
            // Unlike the product list in the company product controller, this list action also
            // carries LoginAuthToken.
            CompanyTeamResult result = bll.GetCompanyTeamList(item);

            return Json(result);
        }

        /// <summary>
        /// 添加公司 团队风采信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyTeam([FromBody] zenlerixCompanyTeam item)
        {
            CompanyTeamResult result = bll.AddCompanyTeam(item);

            return Json(result);
        }

        /// <summary>
        /// 编辑公司团队风采信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyTeam([FromBody] zenlerixCompanyTeam item)
        {
            CompanyTeamResult result = bll.EditCompanyTeam(item);

            return Json(result);
        }

        /// <summary>
        /// 删除公司团队风采信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyTeam([FromBody] zenlerixCompanyTeam item)
        {
            CompanyTeamResult result = bll.DelCompanyTeam(item);

            return Json(result);
        }
    }
}
