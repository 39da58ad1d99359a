/*
 * Handles a company's followed-talent list with five actions: two versions of a paged listing, a
 * follow/unfollow action and an is-followed check. Every action requires LoginAuthToken. Each one
 * passes the zenlerixCompanyResume body unchanged to one ZenlerixCompanyResumeBll method and
 * returns the ResumeResult2 it builds as JSON. Paging, the follow rule and status codes therefore
 * all live in that BLL.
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
    /// 公司-关注人才
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CompanyResumeController : ApiController
    {
        private readonly ZenlerixCompanyResumeBll bll = new ZenlerixCompanyResumeBll();

        /// <summary>
        /// 获取公司-关注人才分页列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyResumeByPage([FromBody] zenlerixCompanyResume item)
        {
            ResumeResult2 result = bll.GetListByPage(item);

            return Json(result);
        }

        /// <summary>
        /// 获取公司-关注人才分页列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyResumeByPageV2([FromBody] zenlerixCompanyResume item)
        {
            // Takes the same body and returns the same ResumeResult2 type as the first version;
            // the only difference is inside GetListByPageV2.
            ResumeResult2 result = bll.GetListByPageV2(item);

            return Json(result);
        }

        /// <summary>
        /// 公司-关注/取消关注人才
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrDelCompanyResume([FromBody] zenlerixCompanyResume item)
        {
            // One endpoint serves both directions; AddOrDel decides whether the follow is added or
            // removed.
            ResumeResult2 result = bll.AddOrDel(item);

            return Json(result);
        }


        /// <summary>
        /// 公司是否已关注人才
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ExistCompanyResume([FromBody] zenlerixCompanyResume item)
        {
            ResumeResult2 result = bll.Exist(item);

            return Json(result);
        }
    }
}
