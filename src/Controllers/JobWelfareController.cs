/*
 * Passes add and delete requests for job welfare entries straight to LsfJobWelfareBll and returns
 * its JobWelfareResult as JSON. Both POST actions are marked LoginAuthToken and check nothing
 * themselves.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class JobWelfareController : ApiController
    {
        private readonly LsfJobWelfareBll bll = new LsfJobWelfareBll();


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelJobWelfare([FromBody] lsfJobWelfare item)
        {

            // The whole lsfJobWelfare body is handed over, so which fields pick the entry to
            // delete is decided by the BLL.
            JobWelfareResult jobWelfareResult = bll.DelJobWelfare(item);
            return Json(jobWelfareResult);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddJobWelfare([FromBody] lsfJobWelfare item)
        {

            JobWelfareResult jobWelfareResult = bll.AddJobWelfare(item);
            return Json(jobWelfareResult);
        }


    }
}
