/*
 * Handles feedback. One action returns the feedback texts and the other submits a complaint or
 * suggestion, each returning the business layer's ReportResult as JSON.
 */
using JDZJModel;
using LsfAuthHelp;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 意见反馈
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReportController : ApiController
    {
        private JDZJBLL.YbhReportBll bll = new JDZJBLL.YbhReportBll();

        /// <summary>
        /// 意见反馈文本
        /// </summary>
        /// <returns></returns>

        [HttpPost]
        public IHttpActionResult GetReportList()
        {
            // This action takes no input and has no login token attribute, so every caller gets
            // the same texts.
            return Json<ReportResult>(bll.GetReportList());
        }

        /// <summary>
        /// 投诉建议
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult Report(ParaReport item)
        {
            // There is no [FromBody] here, but Web API still reads a complex parameter type like
            // this from the request body by default.
            return Json<ReportResult>(bll.Report(item));
        }
    }
}
