/*
 * Serves the task-hall data: the general task list and the daily task information, each passed
 * straight to one business object and returned as JSON.
 */
using JDZJModel;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;
using LsfAuthHelp;

namespace WebApi.Controllers
{
    /// <summary>
    /// 任务大厅的任务
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class RenwuController : ApiController
    {
        JDZJBLL.LsfRenwuBll bll = new JDZJBLL.LsfRenwuBll();

        /// <summary>
        /// 任务Api
        /// </summary>
        /// <param name="item">用户登录后的参数</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetRenwuList([FromBody]JDZJModel.lsfRenwuPara item)
        {
            // Unlike the daily-task action, this one has no login token attribute, so the list is
            // served to callers without a token.
            return Json<JDZJModel.RenwuResult>(bll.GetList(item));
        }

        /// <summary>
        /// 每日任务
        /// </summary>
        /// <param name="item">用户登录后的参数</param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetEveryDayRenwuInfo([FromBody]JDZJModel.lsfRenwuPara item)
        {
            // This action needs the login token attribute and returns a different result type from
            // the general list.
            return Json<JDZJModel.EverydayRenwuResult>(bll.GetEveryDayRenwuInfo(item));
        }
    }
}
