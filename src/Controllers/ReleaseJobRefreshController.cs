/*
 * Serves the refresh-management endpoints for job posts: it records a refresh, looks up accounts
 * by refresh time and user, reads the refresh countdown, and reports the points or beans a refresh
 * costs. Every action needs the login token attribute and forwards the posted record unchanged to
 * one business object, returning its result type as JSON. The V2 actions call separate business
 * methods, so the original and V2 refresh rules can differ without either action changing.
 */
using JDZJModel;
using LsfAuthHelp;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;

namespace WebApi.Controllers
{
    /// <summary>
    /// 刷新管理的操作记录
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobRefreshController : ApiController
    {
        /// <summary>
        /// All refresh logic lives in this business object, because none of the actions below
        /// validates or changes the record it receives.
        /// </summary>
        JDZJBLL.LsfReleaseJobRefreshBll bll = new JDZJBLL.LsfReleaseJobRefreshBll();

        /// <summary>
        /// 新增操作信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddReleaseJobRefresh([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            // Insert and InsertV2 are separate business calls, so a client must use the action
            // that matches the refresh rule it follows.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.Insert(item));
        }

        /// <summary>
        /// 新增操作信息-30天18点刷新
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddReleaseJobRefreshV2([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.InsertV2(item));
        }

        /// <summary>
        /// 根据刷新时间、用户id查询
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetAccountByRefresh([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            // Fields other than refresh time and user id are passed on too; the business layer
            // decides which ones it reads.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.GetAccountByRefresh(item));
        }

        /// <summary>
        /// 根据刷新时间、用户id查询-30天18点刷新
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetAccountByRefreshV2([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            // This is the V2 counterpart of GetAccountByRefresh and calls its own business method.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.GetAccountByRefreshV2(item));
        }

        /// <summary>
        /// 获取刷新倒计时
        /// </summary>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetNowRefreshInfo([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            // The whole record is forwarded even though the summary names only the countdown; the
            // business layer chooses which fields matter.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.GetNowRefreshInfo(item));
        }

        /// <summary>
        /// 刷新职位扣除积分
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetIntegralByRefreshJob([FromBody]JDZJModel.lsfReleaseJobRefresh item)
        {
            // The posted record is passed on, so the points charged may depend on what the caller
            // sends.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.GetIntegralByRefreshJob(item));
        }

        /// <summary>
        /// 刷新职位扣除豆子
        /// </summary>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetDouCountByRefreshJob()
        {
            // This action takes no body, so the bean charge it returns cannot depend on anything
            // the caller posts.
            return Json<JDZJModel.ReleaseJobRefreshResult>(bll.GetDouCountByRefreshJob());
        }
    }
}
