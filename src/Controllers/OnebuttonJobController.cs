/*
 * Manages a user's 一键求职 records through ZenlerixOnebuttonJobBll: listing, adding, closing,
 * reopening, deleting, and listing and marking statistics rows. The write actions validate ids and
 * required strings first and turn the integer the business layer returns into a Result. A positive
 * value gives 10001, and otherwise the reply is 30002, except in OnebuttonJobTjLook, which uses
 * 30001 on failure. Rejected input also gets 30001, and the three read actions answer 30001 when
 * nothing comes back. All replies leave through Json, so failures still arrive with HTTP 200.
 */
using System.Web.Http;
using System.Web.Http.Description;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System;

namespace WebApi.Controllers
{
    /// <summary>
    /// 一键求职
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class OnebuttonJobController : ApiController
    {
        private readonly ZenlerixOnebuttonJobBll jobBll = new ZenlerixOnebuttonJobBll();

        /// <summary>
        /// 获取一键求职列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnebuttonJobList([FromBody]ParaOnebuttonJob item)
        {
            var jobs = jobBll.GetOnebuttonJobList(item);
            // A null result and a result whose count is zero or less both get 30001, so clients
            // never receive an empty list object from this action.
            if (jobs == null || jobs.count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            return Json(jobs);
        }

        /// <summary>
        /// 添加一键求职
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult OnebuttonJobAdd([FromBody]ParaOnebuttonJob item)
        {
            // uid must be positive and all five strings must be non-null and non-empty; for
            // example, uid 0 or a jobName of "" stops here before anything is written.
            if (item.uid <= 0 || String.IsNullOrEmpty(item.jobId) || String.IsNullOrEmpty(item.jobName) || String.IsNullOrEmpty(item.areaId) || String.IsNullOrEmpty(item.areaName) || String.IsNullOrEmpty(item.moneyName))
            {
                return Json(new Result { status = 30001, msg = "参数错误" });
            }

            // Insert's return value decides the reply: a positive number is echoed as text in msg
            // (57 becomes "57"), while 0 or a negative value falls through to the 30002 reply.
            var reV = jobBll.Insert(item);
            if (reV > 0)
            {
                return Json(new Result { status = 10001, msg = reV.ToString() });
            }
            return Json(new Result { status = 30002, msg = "添加失败" });
        }

        /// <summary>
        /// 获取个人已开启的一键求职信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetOpenOnebuttonJob([FromBody]ParaOnebuttonJob item)
        {
            var job = jobBll.GetOpenOnebuttonJob(item);
            // Only null counts as not found here; any object the business layer returns is
            // serialized as is.
            if (job == null)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            return Json(job);
        }

        /// <summary>
        /// 个人置顶 关闭一键求职
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult CloseOnebuttonJob([FromBody]ParaOnebuttonJob item)
        {
            // Both the owner uid and the record id must be positive before the close is attempted;
            // 0 for either is rejected with 30001.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // The uid is passed together with the id, so the business layer gets both the record
            // and its owner; a return of 0 or less is reported as a failed close.
            var reV = jobBll.Close(item.uid, item.id);
            if (reV <= 0)
            {
                return Json(new Result { status = 30002, msg = "关闭失败" });
            }
            return Json(new Result { status = 10001, msg = "关闭成功" });
        }


        /// <summary>
        /// 修改一键求职
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult OnebuttonJobReOpen([FromBody]ParaOnebuttonJob item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数错误" });
            }

            // Reopens by the same uid and id pair that CloseOnebuttonJob uses, so a record closed
            // there can be reopened here with the same body.
            var reV = jobBll.ReOpen(item.uid, item.id);
            if (reV > 0)
            {
                return Json(new Result { status = 10001, msg = "开启成功" });
            }
            return Json(new Result { status = 30002, msg = "开启失败" });
        }

        /// <summary>
        /// 删除一键求职
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult OnebuttonJobRemove([FromBody]ParaOnebuttonJob item)
        {
            if (item.uid <= 0 || item.ids == "")
            {
                return Json(new Result { status = 30001, msg = "参数错误" });
            }

            // ids is handed to Delete unchanged as a string, together with uid; any positive
            // return counts as success.
            var reV = jobBll.Delete(item.uid, item.ids);
            if (reV > 0)
            {
                return Json(new Result { status = 10001, msg = "删除成功" });
            }
            return Json(new Result { status = 30002, msg = "删除失败" });
        }

        /// <summary>
        /// 一键求职统计
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnebuttonJobTjListByPage([FromBody]ParaOnebuttonJobTj item)
        {
            var tjList = jobBll.GetOnebuttonJobTjListByPage(item);

            // Same not-found rule as GetOnebuttonJobList: null or a count of zero or less yields
            // 30001.
            if (tjList == null || tjList.count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }

            return Json(tjList);
        }

        /// <summary>
        /// 一键求职统计设置已读
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult OnebuttonJobTjLook([FromBody]ParaOnebuttonJobTj item)
        {
            // Only objtId is passed on and nothing is checked first; a result of 0 or less is
            // reported with 30001 rather than the 30002 the other write actions use.
            var reV = jobBll.JobLook(item.objtId);

            if (reV <= 0)
            {
                return Json(new Result { status = 30001, msg = "更新失败" });
            }

            return Json(new Result { status = 10001, msg = "更新成功" });
        }
    }
}
