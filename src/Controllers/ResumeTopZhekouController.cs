/*
 * A single login-guarded POST action returns the day-based discount options for pinning a résumé,
 * as LsfResumeTopZhekouBll supplies them.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using log4net;
using Swagger.Net.Annotations;
using System.Net.Http;
using System.Web.Http;

namespace WebApi.Controllers
{
    /// <summary>
    /// 简历置顶优惠
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeTopZhekouController : ApiController
    {
        private readonly LsfResumeTopZhekouBll bll = new LsfResumeTopZhekouBll();

        /// <summary>
        /// 获取天数优惠内容
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetZhekouDaysList([FromBody] lsfResumeTopZhekou item)
        {
            // Only uid and lanmu are read from the body, with no checks, and the business result
            // goes back as JSON unchanged.
            var result = bll.GetZhekouDaysList(item.uid, item.lanmu);
            return Json(result);
        }
    }
}
