/*
 * Forwards job-interview actions (accept, refuse, two add variants, fetch, update and list) to one
 * LsfJobInterviewBll and serializes its result as JSON. Every action is a POST marked
 * LoginAuthToken. None checks its input, so all validation and status codes come from the BLL.
 */
using System.Collections.Generic;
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
    public class JobInterviewController : ApiController
    {
        private readonly LsfJobInterviewBll bll = new LsfJobInterviewBll();

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AcceptJobInterview(
            [FromBody]lsfJobInterview item)
        {
            JobInterviewResult result = bll.AcceptJobInterview(item);
            return Json(result);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult RefuseJobInterview(
            [FromBody]lsfJobInterview item)
        {
            JobInterviewResult result = bll.RefuseJobInterview(item);
            return Json(result);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddJobInterview(
            [FromBody]lsfJobInterview item)
        {
            // AddJobInterview calls Insert while AddJobInterviewV2 calls InsertV2; these are
            // separate BLL paths, so changing one does not affect the other.
            JobInterviewResult result = bll.Insert(item);
            return Json(result);
        }


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddJobInterviewV2(
            [FromBody]lsfJobInterview item)
        {
            JobInterviewResult result = bll.InsertV2(item);
            return Json(result);
        }


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetJobInterview(
            [FromBody]lsfJobInterview item)
        {
            // The empty dictionary made here is replaced at once by the BLL result, and only that
            // result is serialized, with its keys as JSON property names.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj = bll.GetJobInterview(item);
            return Json(obj);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateJobInterview(
            [FromBody]lsfJobInterview item)
        {
            JobInterviewResult result = bll.UpdateJobInterview(item);
            return Json(result);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetJobInterviewList(
            [FromBody]lsfJobInterview item)
        {
            // As in GetJobInterview, the placeholder dictionary is discarded and the BLL's
            // dictionary becomes the JSON object.
            Dictionary<string, object> obj = new Dictionary<string, object>();
            obj = bll.GetJobInterviewList(item);
            return Json(obj);
        }
    }
}
