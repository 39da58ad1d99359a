/*
 * Lets a user apply for a withdrawal and page through their own withdrawal records. Both actions
 * take a ParaEncrypt body, pass it whole to one LsfUserTixianBll, and return its result as JSON.
 * Only the apply action carries LoginAuthToken.
 */
using LsfAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using JDZJModel;
using JDZJBLL;
using JDZJDAL;
namespace WebApi.Controllers
{
    /// <summary>
    /// 猎头提现
    /// </summary>
    [ApiExplorerSettings(IgnoreApi=true)]
    public class UserTixianController : ApiController
    {
        /// <summary>
        /// Created per controller instance, so a new one is made for each request under Web API.
        /// </summary>
        LsfUserTixianBll bll = new LsfUserTixianBll();

        #region 申请提现（没按userType区分用户）

        /// <summary>
        /// 申请提现
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddUserTixian([FromBody]ParaEncrypt item)
        {
            // The body is forwarded exactly as posted. Reading the ParaEncrypt fields is left
            // entirely to AddUserTixian.
            return Json(bll.AddUserTixian(item));
        }
        #endregion

        #region 我的提现记录列表[迁移]
        /// <summary>
        /// 我的提现记录列表[迁移]
        /// </summary>
        /// <param name="item">参数：uid,pageIndex,pageSize</param>
        /// <returns>申请提现记录列表</returns>
        [HttpPost]
        public IHttpActionResult GetMyTixianListByPage([FromBody]ParaEncrypt item)
        {
            // Paging values travel inside the same ParaEncrypt body and are not read here.
            return Json(bll.GetMyTixianListByPage(item));
        }
        #endregion
    }
}
