/*
 * Exposes four POST endpoints that each pass the JSON request body to one
 * ZenlerixXiaozhaoJobApplyBll and send its result back as JSON. Every action carries the
 * LoginAuthToken attribute, and the controller adds no checks or transformation of its own.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// IgnoreApi leaves these actions out of ApiExplorer descriptions and help pages, but requests
    /// are still routed and served.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class XiaozhaoJobApplyController : ApiController
    {
        /// <summary>
        /// Web API creates a controller instance per request by default, so this business object is
        /// built anew for each call and is not shared.
        /// </summary>
        private readonly ZenlerixXiaozhaoJobApplyBll bll = new ZenlerixXiaozhaoJobApplyBll();
        /// <summary>
        /// 个人投递简历投诉列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetGerenToudiList([FromBody] ParaEncrypt item)
        {
            // Json always answers with 200 OK, so a business-level failure can only show up inside
            // the returned object; only a thrown exception changes the status code.
            return Json(bll.GetGerenToudiList(item));
        }

        /// <summary>
        /// 双选会投诉简历——删除
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GerenDelete([FromBody] ParaEncrypt item)
        {
            return Json(bll.GerenDelete(item));
        }

        /// <summary>
        /// 双选会——学生简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetXiaozhaoResumeListByPage([FromBody] ParaEncrypt item)
        {
            return Json(bll.GetResumeListByPage(item));
        }

        /// <summary>
        /// 投递简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddXiaozhaoJobApply([FromBody] zenlerixXiaozhaoJobApply item)
        {
            // Unlike the other three actions, this binds the body directly to
            // zenlerixXiaozhaoJobApply rather than to ParaEncrypt.
            return Json(bll.AddXiaozhaoJobApply(item));
        }
    }
}
