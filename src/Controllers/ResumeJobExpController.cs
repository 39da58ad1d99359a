/*
 * Exposes HTTP POST actions that list, fetch, edit, add and delete the work-experience entries of
 * a résumé. Each action reads one zenlerixResumeJobExp from the JSON body and passes its uid, id
 * or resid on to ZenlerixResumeJobExpBll. Every action checks its inputs first, calls the business
 * layer once, and answers with a Result or ResumeJobExpResult whose status is 10001 on success and
 * a 3xxxx code otherwise. UpdateResumeJobExp and AddResumeJobExp also queue a background call to
 * CommServiceClient.UpdateResumeName, while UpdateResumeJobExps and ByjUpdateResumeJobExps instead
 * refresh the résumé's edit time through ZenlerixResumeBll. The actions in the Byj region repeat
 * the same pattern against Byj-prefixed business methods.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using ZenlerixComm;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Threading.Tasks;

namespace WebApi.Controllers
{
    /// <summary>
    /// Keeps these actions out of the Web API explorer descriptions, so they do not appear in
    /// generated help pages, though routing to them is unaffected.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
	public class ResumeJobExpController : ApiController
    {
        /// <summary>
        /// Built along with the controller, and Web API creates a controller per request, so each
        /// request gets its own business-layer objects.
        /// </summary>
        private readonly ZenlerixResumeJobExpBll bll = new ZenlerixResumeJobExpBll();
        /// <summary>
        /// Used only to refresh the résumé's edit time after an experience edit, in
        /// UpdateResumeJobExps and ByjUpdateResumeJobExps.
        /// </summary>
        private readonly ZenlerixResumeBll bllResume = new ZenlerixResumeBll();

        /// <summary>
        /// 简历经验列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeJobExpList([FromBody] zenlerixResumeJobExp item)
        {
            // Only uid is required, and resid and jaID go to GetList as sent, even when zero.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<zenlerixResumeJobExp> list = bll.GetList(item.uid, item.resid,item.jaID);
            // A null and an empty list both give 30002, so a success reply always carries at least
            // one entry in dataList.
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            // ResumeJobExpResult is used instead of Result because it carries dataList here and
            // data in the single-item action.
            ResumeJobExpResult value = new ResumeJobExpResult();
            value.status = 10001;
            value.msg = "ok";
            value.dataList = list;
            return Json(value);
        }

        /// <summary>
        /// 简历经验获取
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeJobExpInfo([FromBody] zenlerixResumeJobExp item)
        {
            // Both the owner uid and the entry id must be positive, since GetSelect looks the
            // entry up by that pair.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            zenlerixResumeJobExp info = bll.GetSelect(item.uid, item.id);
            if (info == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeJobExpResult value = new ResumeJobExpResult();
            value.status = 10001;
            value.msg = "ok";
            value.data = info;
            return Json(value);
        }

        /// <summary>
        /// 修改简历经验
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeJobExp([FromBody] zenlerixResumeJobExp item)
        {
            // Every text field must be non-empty, but tradeid is not checked here, unlike
            // UpdateResumeJobExps, and resid is passed on as sent.
            if (item.uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.coname) || string.IsNullOrEmpty(item.job) || string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // A result of zero or below is treated as failure and returns before any name refresh
            // is queued.
            if (bll.Update(item) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            //修改职业名称
            if (new JDZJDAL.ZenlerixResume().GetZxResid(item.uid) > 0)
            {
                // The task is started and not awaited, so the response below is sent without
                // waiting for the service call, and the call's outcome never reaches the caller.
                Task t = new Task(() =>
                {
                    ZenlerixComm.HuancunCommServiceReference.CommServiceClient client = null;
                    try
                    {
                        // A fresh client is created inside the task so its lifetime is tied to
                        // this one call.
                        client = new ZenlerixComm.HuancunCommServiceReference.CommServiceClient();
                        client.UpdateResumeName(item.resid);
                        // Close ends the channel normally once UpdateResumeName returns.
                        client.Close();
                    }
                    catch (Exception ex)
                    {
                        // client is still null if the constructor threw, so Abort runs only on a
                        // client that exists, and Abort is used instead of Close because a faulted
                        // channel cannot be closed normally.
                        if (client != null)
                        {
                            client.Abort();
                        }
                        // Failures are only written to the log, and the edit, which Update already
                        // reported as done, is still answered as a success.
                        ZenlerixComm.CToolLog.WriteLog("根据简历编号修改简历名称修改失败：" + ex.ToString());
                    }
                });
                t.Start();
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 修改简历经验(v1.0.1修改)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeJobExps([FromBody] zenlerixResumeJobExp item)
        {
            // Unlike UpdateResumeJobExp, each missing field gets its own status from 30002 to
            // 30007, and the first failing check decides the reply.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.date1))
            {
                return Json(new Result { status = 30002, msg = "请填写开始时间" });
            }
            if (string.IsNullOrEmpty(item.date2))
            {
                return Json(new Result { status = 30003, msg = "请填写结束时间" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30004, msg = "请填写公司名称" });
            }
            // A tradeid of 1 or below is rejected in the same way as an empty text field.
            if (item.tradeid <= 1)
            {
                return Json(new Result { status = 30005, msg = "请填写所属行业名称" });
            }


            if (string.IsNullOrEmpty(item.job))
            {
                return Json(new Result { status = 30006, msg = "请填写职位名称" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30007, msg = "请填写工作描述" });
            }
            // Update1 is a different business method from the Update used by UpdateResumeJobExp.
            if (bll.Update1(item) <= 0)
            {
                return Json(new Result { status = 30008, msg = "修改失败" });
            }
            // Runs only after Update1 succeeded, so a 30009 reply follows an experience update
            // that the business layer already reported as done.
            if (bllResume.UpdateEditTime(item.uid, item.resid) <= 0)
            {
                return Json(new Result { status = 30009, msg = "修改时间失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 添加简历经验
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeJobExp([FromBody] zenlerixResumeJobExp item)
        {
            // Requires resid instead of id because the entry is added under a résumé, and tradeid
            // is not checked here.
            if (item.uid <= 0 || item.resid <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.coname) || string.IsNullOrEmpty(item.job) || string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // n must be positive to count as success.
            int n = bll.Insert(item);
            if (n <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            //修改职业名称
            Task t = new Task(() =>
            {
                // Uses the same Close, or Abort-and-log, handling as UpdateResumeJobExp, but this
                // refresh is queued after every successful insert with no GetZxResid check.
                ZenlerixComm.HuancunCommServiceReference.CommServiceClient client = null;
                try
                {
                    client = new ZenlerixComm.HuancunCommServiceReference.CommServiceClient();
                    client.UpdateResumeName(item.resid);
                    client.Close();
                }
                catch (Exception ex)
                {
                    if (client != null)
                    {
                        client.Abort();
                    }
                    ZenlerixComm.CToolLog.WriteLog("根据简历编号修改简历名称修改失败：" + ex.ToString());
                }
            });
            // Started without awaiting, so the insert's reply goes out while the service call may
            // still be running.
            t.Start();
            // msg carries the positive value Insert returned, as text, rather than a fixed
            // message.
            return Json(new Result { status = 10001, msg = n + "" });
        }


        /// <summary>
        /// 添加工作经历(v1.0.1)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult InsertWorkExperience([FromBody] zenlerixResumeJobExp item)
        {
            // Among the identifiers only uid is checked, and resid goes to InsertWorkExperience as
            // sent, while field errors use codes 30003 to 30008.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.date1))
            {
                return Json(new Result { status = 30003, msg = "开始时间不能为空" });
            }
            if (string.IsNullOrEmpty(item.date2))
            {
                return Json(new Result { status = 30004, msg = "结束时间不能为空" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30005, msg = "公司名称不能为空" });
            }
            if (item.tradeid <= 1)
            {
                return Json(new Result { status = 30006, msg = "所属行业不能为空" });
            }


            if (string.IsNullOrEmpty(item.job))
            {
                return Json(new Result { status = 30007, msg = "职位名称不能为空" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30008, msg = "工作描述不能为空" });
            }
            // No name refresh or edit-time update follows this insert, unlike AddResumeJobExp and
            // UpdateResumeJobExps.
            int n = bll.InsertWorkExperience(item);
            if (n <= 0)
            {
                return Json(new Result { status = 30009, msg = "添加失败" });
            }
            // As in AddResumeJobExp, msg holds the positive return value as text.
            return Json(new Result { status = 10001, msg = n + "" });
        }
        /// <summary>
        /// 删除工作经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelResumeJobExp([FromBody] zenlerixResumeJobExp item)
        {
            // Delete is given both uid and id, and a result of zero or below becomes 30002.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
        /// <summary>
        /// 删除工作经历(v1.0.1)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelResumeJobExps([FromBody] zenlerixResumeJobExp item)
        {
            // Same checks, same bll.Delete call and same replies as DelResumeJobExp.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }


        #region Byj接口


        /// <summary>
        /// 简历经验列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetByjResumeJobExpList([FromBody] zenlerixResumeJobExp item)
        {
            // Same shape as GetResumeJobExpList, but GetByjResumeJobExpList takes no jaID, so that
            // field of the body is ignored.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<zenlerixResumeJobExp> list = bll.GetByjResumeJobExpList(item.uid, item.resid);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeJobExpResult value = new ResumeJobExpResult();
            value.status = 10001;
            value.msg = "ok";
            value.dataList = list;
            return Json(value);
        }

        /// <summary>
        /// 简历经验获取
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetByjResumeJobExpInfo([FromBody] zenlerixResumeJobExp item)
        {
            // Mirrors GetResumeJobExpInfo, reading through GetByjResumeJobExpInfo instead of
            // GetSelect.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            zenlerixResumeJobExp info = bll.GetByjResumeJobExpInfo(item.uid, item.id);
            if (info == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeJobExpResult value = new ResumeJobExpResult();
            value.status = 10001;
            value.msg = "ok";
            value.data = info;
            return Json(value);
        }

        /// <summary>
        /// 修改简历经验
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjUpdateResumeJobExps([FromBody] zenlerixResumeJobExp item)
        {
            // Same checks and status codes as UpdateResumeJobExps, in the same order, but writes
            // through the Byj business methods.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.date1))
            {
                return Json(new Result { status = 30002, msg = "请填写开始时间" });
            }
            if (string.IsNullOrEmpty(item.date2))
            {
                return Json(new Result { status = 30003, msg = "请填写结束时间" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30004, msg = "请填写公司名称" });
            }
            if (item.tradeid <= 1)
            {
                return Json(new Result { status = 30005, msg = "请填写所属行业名称" });
            }
            if (string.IsNullOrEmpty(item.job))
            {
                return Json(new Result { status = 30006, msg = "请填写职位名称" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30007, msg = "请填写工作描述" });
            }
            if (bll.ByjUpdateResumeJobExps(item) <= 0)
            {
                return Json(new Result { status = 30008, msg = "修改失败" });
            }
            // ByjUpdateEditTime runs only after the Byj update succeeded, so its failure gives
            // 30009 after the change itself was already reported done.
            if (bllResume.ByjUpdateEditTime(item.uid, item.resid) <= 0)
            {
                return Json(new Result { status = 30009, msg = "修改时间失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }
        /// <summary>
        /// 添加工作经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjInsertWorkExperience([FromBody] zenlerixResumeJobExp item)
        {
            // Same validation and codes as InsertWorkExperience, and only the business call
            // differs.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.date1))
            {
                return Json(new Result { status = 30003, msg = "开始时间不能为空" });
            }
            if (string.IsNullOrEmpty(item.date2))
            {
                return Json(new Result { status = 30004, msg = "结束时间不能为空" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30005, msg = "公司名称不能为空" });
            }
            if (item.tradeid <= 1)
            {
                return Json(new Result { status = 30006, msg = "所属行业不能为空" });
            }
            if (string.IsNullOrEmpty(item.job))
            {
                return Json(new Result { status = 30007, msg = "职位名称不能为空" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30008, msg = "工作描述不能为空" });
            }
            int n = bll.ByjInsertWorkExperience(item);
            if (n <= 0)
            {
                return Json(new Result { status = 30009, msg = "添加失败" });
            }
            // msg carries the positive return value of ByjInsertWorkExperience as text.
            return Json(new Result { status = 10001, msg = n + "" });
        }

        /// <summary>
        /// 删除工作经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjDelResumeJobExp([FromBody] zenlerixResumeJobExp item)
        {
            // Calls ByjDelResumeJobExp instead of bll.Delete, with the same uid and id checks as
            // DelResumeJobExp.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bll.ByjDelResumeJobExp(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }

        #endregion

    }
}
