/*
 * Serves POST actions that list, read, add, change and delete the education entries of a résumé,
 * each taking one lsfResumeEdu bound from the request body and answering with JSON. Each action
 * follows the same path: check the required fields in order, stop at the first failing check with
 * a 300xx status, call one method on the education business object, and map a null, empty or
 * non-positive result to a failure status, with 10001 marking success. The Byj-prefixed actions
 * mirror the unprefixed ones but call their own business methods. The two multi-status update
 * actions then call the résumé business object to refresh its edit time.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// IgnoreApi hides this controller from Web API's ApiExplorer, so generated API descriptions
    /// leave out all of its actions.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeEduController : ApiController
    {
        /// <summary>
        /// Created once per controller instance, and Web API builds a new controller for each
        /// request, so no state is shared across requests here.
        /// </summary>
        private readonly LsfResumeEduBll bll = new LsfResumeEduBll();
        /// <summary>
        /// Used by both multi-status update actions, and only after the education row has been
        /// written.
        /// </summary>
        private readonly LsfResumeBll bllResume = new LsfResumeBll();


        //查询简历教育经历列表数据集合
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeEduList([FromBody] lsfResumeEdu item)
        {
            // uid must be positive; resid and jaID go to the query without any check here.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            List<lsfResumeEdu> list = bll.GetList(item.uid, item.resid, item.jaID);

            // A null list and an empty list both give 30002, so a caller cannot tell "none stored"
            // from a failed lookup.
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            // List responses fill dataList and leave data unset; the detail actions do the
            // reverse.
            ResumeEduResult model = new ResumeEduResult();
            model.status = 10001;
            model.msg = "ok";
            model.dataList = list;
            return Json(model);
        }

        //查询简历教育经历详情
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeEduInfo([FromBody] lsfResumeEdu item)
        {
            // Both the owner uid and the entry id must be positive, so the lookup is keyed by
            // owner as well as by row.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            lsfResumeEdu model = bll.GetSelect(item.uid, item.id);
            if (model == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            ResumeEduResult result = new ResumeEduResult();
            result.status = 10001;
            result.msg = "ok";
            result.data = model;
            return Json(result);
        }

        //修改简历教育经历信息(外包用)
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeEdu([FromBody] lsfResumeEdu item)
        {
            // Reports every missing field as the single status 30001. quaid must be at least 2, so
            // 0 and 1 fail. Unlike UpdateResumeEdus, proid is not checked and the résumé edit time
            // is not refreshed.
            if (item.uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.school) || string.IsNullOrEmpty(item.proName2) || item.quaid <= 1)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Any result of zero or less, such as 0 rows changed, is treated as failure.
            if (bll.Update(item) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }

            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        //修改简历的教育经历信息
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeEdus([FromBody] lsfResumeEdu item)
        {
            // Checks run one field at a time, each with its own status (30001–30007), so the
            // client learns which input to fix first.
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

            if (string.IsNullOrEmpty(item.school))
            {
                return Json(new Result { status = 30004, msg = "请填写您的毕业学校" });
            }

            // proid and quaid both reject 0 and 1; a value of 2 passes.
            if (item.proid <= 1)
            {
                return Json(new Result { status = 30005, msg = "请填写您的专业类别" });
            }

            if (string.IsNullOrEmpty(item.proName2))
            {
                return Json(new Result { status = 30006, msg = "请填写您的专业名称" });
            }

            if (item.quaid <= 1)
            {
                return Json(new Result { status = 30007, msg = "请填写您的学历" });
            }

            // Updates is a different business method from the Update used by UpdateResumeEdu.
            if (bll.Updates(item) <= 0)
            {
                return Json(new Result { status = 30008, msg = "修改失败" });
            }

            // Runs only after the education row was changed. If it returns 0 or less, the client
            // gets 30009 while the education change written above is not undone by this code.
            if (bllResume.UpdateEditTime(item.uid, item.resid) <= 0)
            {
                return Json(new Result { status = 30009, msg = "修改失败" });
            }

            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        //添加简历教育经历
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeEdu([FromBody] lsfResumeEdu item)
        {
            // resid must be positive here, but proid is not checked; all missing fields share
            // status 30001.
            if (item.uid <= 0 || item.resid <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.school) || string.IsNullOrEmpty(item.proName2) || item.quaid <= 1)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Insert's integer result is kept so that it can be sent back to the caller.
            int result = bll.Insert(item);
            if (result <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            // On success, msg carries that integer as text, e.g. an Insert result of 57 returns
            // msg "57". Callers must read msg rather than a data field.
            return Json(new Result { status = 10001, msg = result.ToString() });
        }
        //添加简历教育经历
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeEdus([FromBody] lsfResumeEdu item)
        {
            // Unlike AddResumeEdu, resid is not required and Insert1 is called. Statuses run
            // 30001, 30003, 30004, 30005, 30007, 30008, 30009, so 30002 and 30006 never occur from
            // this action.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Each field gets its own status, so the first empty field decides the response.
            if (string.IsNullOrEmpty(item.date1))
            {
                return Json(new Result { status = 30003, msg = "请填写开始时间" });
            }

            if (string.IsNullOrEmpty(item.date2))
            {
                return Json(new Result { status = 30004, msg = "请填写结束时间" });
            }

            if (string.IsNullOrEmpty(item.school))
            {
                return Json(new Result { status = 30005, msg = "请填写您的学校名称" });
            }

            if (string.IsNullOrEmpty(item.proName2))
            {
                return Json(new Result { status = 30007, msg = "请填写您的学校名称专业名称" });
            }

            if (item.quaid <= 1)
            {
                return Json(new Result { status = 30008, msg = "请填写您的学校名称学历" });
            }

            // As in AddResumeEdu, a positive result is echoed back in msg.
            int result = bll.Insert1(item);
            if (result <= 0)
            {
                return Json(new Result { status = 30009, msg = "添加失败" });
            }
            return Json(new Result { status = 10001, msg = result.ToString() });
        }

        //删除简历教育经历
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelResumeEdu([FromBody] lsfResumeEdu item)
        {
            // Delete is keyed by uid and id together, like the detail lookup.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // A result of zero or less gives 30002, so a missing row and a failed delete look the
            // same to the client.
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }

            return Json(new Result { status = 10001, msg = "删除成功" });
        }

        //查询简历教育经历列表数据集合
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetByjResumeEduList([FromBody] lsfResumeEdu item)
        {
            // Same response shape as GetResumeEduList, but the query takes only uid and resid,
            // with no jaID.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // resid is passed even when it is zero or negative; only uid is validated.
            List<lsfResumeEdu> list = bll.GetByjResumeEduList(item.uid, item.resid);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            ResumeEduResult model = new ResumeEduResult();
            model.status = 10001;
            model.msg = "ok";
            model.dataList = list;
            return Json(model);
        }

        //查询简历教育经历详情
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetByjResumeEduInfo([FromBody] lsfResumeEdu item)
        {
            // Same checks and response shape as GetResumeEduInfo, with the lookup sent to the
            // Byj-specific business method.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // A null result maps to 30002, as in the unprefixed detail action.
            lsfResumeEdu model = bll.GetByjResumeEduInfo(item.uid, item.id);
            if (model == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            ResumeEduResult result = new ResumeEduResult();
            result.status = 10001;
            result.msg = "ok";
            result.data = model;
            return Json(result);
        }

        //添加简历教育经历
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddByjResumeEdus([FromBody] lsfResumeEdu item)
        {
            // Like AddResumeEdus, resid is not required, but proid is checked here and the
            // statuses run 30001–30008 with no gaps.
            if (item.uid <= 0)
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
            if (string.IsNullOrEmpty(item.school))
            {
                return Json(new Result { status = 30004, msg = "请填写您的学校名称" });
            }
            // Category check placed between school and major name, matching the order used by the
            // update actions.
            if (item.proid <= 1)
            {
                return Json(new Result { status = 30005, msg = "请填写您的专业类别" });
            }
            if (string.IsNullOrEmpty(item.proName2))
            {
                return Json(new Result { status = 30006, msg = "请填写您的专业名称" });
            }
            if (item.quaid <= 1)
            {
                return Json(new Result { status = 30007, msg = "请填写您的学历" });
            }

            // A positive result is echoed back in msg, as in the other add actions.
            int result = bll.AddByjResumeEdus(item);
            if (result <= 0)
            {
                return Json(new Result { status = 30008, msg = "添加失败" });
            }
            return Json(new Result { status = 10001, msg = result.ToString() });
        }

        //修改简历的教育经历信息
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjUpdateResumeEdus([FromBody] lsfResumeEdu item)
        {
            // Validation matches UpdateResumeEdus field for field and status for status.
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

            if (string.IsNullOrEmpty(item.school))
            {
                return Json(new Result { status = 30004, msg = "请填写您的毕业学校" });
            }

            if (item.proid <= 1)
            {
                return Json(new Result { status = 30005, msg = "请填写您的专业类别" });
            }

            if (string.IsNullOrEmpty(item.proName2))
            {
                return Json(new Result { status = 30006, msg = "请填写您的专业名称" });
            }

            if (item.quaid <= 1)
            {
                return Json(new Result { status = 30007, msg = "请填写您的学历" });
            }

            // Writes through the Byj-specific update and uses 30008 for a result of zero or less.
            if (bll.ByjUpdateResumeEdus(item) <= 0)
            {
                return Json(new Result { status = 30008, msg = "修改失败" });
            }

            // Edit-time refresh as in UpdateResumeEdus, but its failure message separately names
            // the time update, so clients can tell it apart from 30008.
            if (bllResume.UpdateEditTime(item.uid, item.resid) <= 0)
            {
                return Json(new Result { status = 30009, msg = "时间修改失败" });
            }

            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        //删除简历教育经历
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjDelResumeEdu([FromBody] lsfResumeEdu item)
        {
            // Same key check as DelResumeEdu, so both uid and id must be positive.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // A result of zero or less gives 30002, matching the unprefixed delete.
            if (bll.ByjDelResumeEdu(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }

            return Json(new Result { status = 10001, msg = "删除成功" });
        }


    }
}
