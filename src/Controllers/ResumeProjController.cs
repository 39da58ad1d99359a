/*
 * Exposes HTTP POST actions to list, fetch, edit, add and delete the project entries of a résumé
 * through ZenlerixResumeProjBll, each reading one zenlerixResumeProj from the request body. Every
 * action validates its ids and required text, makes one business call, and replies with 10001 on
 * success, 30001 for bad input, or 30002 for an empty or failed result. Read actions return
 * ResumeProjResult with dataList or data, while write actions require [LoginAuthToken] and return
 * a plain Result.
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

namespace WebApi.Controllers
{
    /// <summary>
    /// Kept out of ApiExplorer output, though requests still route to these actions normally.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
	public class ResumeProjController : ApiController
    {
        private readonly ZenlerixResumeProjBll bll = new ZenlerixResumeProjBll();

        /// <summary>
        /// 简历项目列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeProjList([FromBody] zenlerixResumeProj item)
        {
            // Both uid and resid must be positive, and GetList takes only these two, with no jaID.
            if (item.uid <= 0 || item.resid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<zenlerixResumeProj> list = bll.GetList(item.uid, item.resid);
            // A null or empty list gives 30002, so dataList in a success reply is never empty.
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeProjResult value = new ResumeProjResult();
            value.status = 10001;
            value.msg = "ok";
            value.dataList = list;
            return Json(value);
        }

        /// <summary>
        /// 简历项目获取
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeProjInfo([FromBody] zenlerixResumeProj item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            zenlerixResumeProj info = bll.GetSelect(item.uid, item.id);
            if (info == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeProjResult value = new ResumeProjResult();
            value.status = 10001;
            value.msg = "ok";
            value.data = info;
            return Json(value);
        }

        /// <summary>
        /// 修改简历项目
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeProj([FromBody]zenlerixResumeProj item)
        {
            // date1, date2, name and remark must all be non-empty, and any one missing gives the
            // same 30001 as a bad id.
            if (item.uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.name) || string.IsNullOrEmpty(item.remark))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bll.Update(item) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 添加简历项目
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeProj([FromBody]zenlerixResumeProj item)
        {
            // Same required fields as UpdateResumeProj, with resid instead of id because the
            // project is added under a résumé.
            if (item.uid <= 0 || item.resid <= 0 || string.IsNullOrEmpty(item.date1) || string.IsNullOrEmpty(item.date2) || string.IsNullOrEmpty(item.name) || string.IsNullOrEmpty(item.remark))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            int n = bll.Insert(item);
            if (n <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            // msg holds the positive value Insert returned, as text, instead of a fixed message.
            return Json(new Result { status = 10001, msg = n + "" });
        }
        /// <summary>
        /// 删除简历项目
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelResumeProj([FromBody]zenlerixResumeProj item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // Delete receives both uid and id, and a result of zero or below is reported as 30002.
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
    }
}
