/*
 * Serves read-only job list queries over POST, each passing request fields to one LsfJobBll. Each
 * action wraps a non-empty list in a JobReault with status 10001 and msg "ok". When the list is
 * null or empty, it returns a plain Result with status 30001 instead. No action writes data.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using JDZJBLL;

using System.Net.Http.Headers;

using LsfComm;
using WebApi.Common;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    /// <summary>
    /// IgnoreApi = true keeps this controller out of ApiExplorer, so Swagger and other description
    /// tools omit its actions, while routing still reaches them.
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class JobController : ApiController
    {
        private readonly LsfJobBll jobBll = new LsfJobBll();


        [HttpPost]
        public IHttpActionResult GetJobList([FromBody] ParaJob item)
        {
            List<lsfJob> list;
            // type, pid and jianzhi pass through unchanged, so all filtering by them happens in
            // the BLL.
            list = jobBll.GetJobList(item.type, item.pid, item.jianzhi);
            // A null list and an empty one get the same 30001 reply, so a client cannot tell them
            // apart.
            if (list == null || list.Count <= 0)
            {
                Result result = new Result { status = 30001, msg = "未查到数据" };
                return Json(result);
            }
            JobReault jobReault = new JobReault();
            jobReault.status = 10001;
            jobReault.msg = "ok";
            jobReault.dataList = list;
            return Json(jobReault);
        }

        [HttpPost]
        public IHttpActionResult GetJobListByName([FromBody] ParaJob item)
        {
            List<lsfJob> list;
            // Only name is URL-decoded before the query. For example, "java%20dev" is searched as
            // "java dev", and a literal '+' in the name also turns into a space.
            list = jobBll.GetJobListByName(item.type, System.Web.HttpContext.Current.Server.UrlDecode(item.name), item.top);
            if (list == null || list.Count <= 0)
            {
                Result result = new Result { status = 30001, msg = "未查到数据" };
                return Json(result);
            }
            JobReault jobReault = new JobReault();
            jobReault.status = 10001;
            jobReault.msg = "ok";
            jobReault.dataList = list;
            return Json(jobReault);
        }

        [HttpPost]
        public IHttpActionResult GetHotJobList()
        {
            List<lsfJob> list;
            // Takes no body, so which jobs come back is decided by the BLL alone.
            list = jobBll.GetHotJobList();
            if (list == null || list.Count <= 0)
            {
                Result result = new Result { status = 30001, msg = "未查到数据" };
                return Json(result);
            }
            JobReault jobReault = new JobReault();
            jobReault.status = 10001;
            jobReault.msg = "ok";
            jobReault.dataList = list;
            return Json(jobReault);
        }

        //获取最新招聘接口
        [HttpPost]
        public IHttpActionResult GetComListOfZuixinzhaopin(
            [FromBody]ParaReleaseJob item
            )
        {
            List<lsfJob> list;
            // The whole ParaReleaseJob is handed over, so any use of its fields is up to the BLL.
            list = jobBll.GetComListOfZuixinzhaopin(item);
            if (list == null || list.Count <= 0)
            {
                Result result = new Result { status = 30001, msg = "未查到数据" };
                return Json(result);
            }
            JobReault jobReault = new JobReault();
            jobReault.status = 10001;
            jobReault.msg = "ok";
            jobReault.dataList = list;
            return Json(jobReault);
        }



    }
}
