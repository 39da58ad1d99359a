/*
 * Exposes one like toggle for news comments. It passes the lsfNewsPinglunZan body to its business
 * object and returns the result as JSON, under [LoginAuthToken].
 */
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using JDZJModel.Newtonsoft.Json;
using LsfAuthHelp;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 资讯评论点赞控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewsPinglunZanController : ApiController
    {

        /// <summary>
        /// Rebuilt with each controller instance, so there is one per request.
        /// </summary>
        private readonly LsfNewsPinglunZanBll bll = new LsfNewsPinglunZanBll();

        /// <summary>
        /// 点赞/取消点赞
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrCancelZan([FromBody]lsfNewsPinglunZan item)
        {
            return Json(bll.AddOrCancelZan(item));
        }
    }
}
