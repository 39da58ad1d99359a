/*
 * Exposes HTTP POST actions to list, fetch, edit, add and delete the language entries of a résumé.
 * Each action reads one zenlerixResumeLan from the body, checks its ids and passes them to
 * ZenlerixResumeLanBll. Replies use status 10001 on success and 30001 or 30002 otherwise, and
 * ResumeLanResult carries the data for the two read actions. Only the write actions carry
 * [LoginAuthToken].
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
    /// Kept out of the Web API explorer descriptions, while requests still route to these actions
    /// normally.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
	public class ResumeLanController : ApiController
    {
        private readonly ZenlerixResumeLanBll bll = new ZenlerixResumeLanBll();

        /// <summary>
        /// 简历语言列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeLanList([FromBody] zenlerixResumeLan item)
        {
            // Unlike the experience list, resid must also be positive here, while jaID is passed
            // on unchecked.
            if (item.uid <= 0 || item.resid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<zenlerixResumeLan> list = bll.GetList(item.uid,  item.resid, item.jaID);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeLanResult value = new ResumeLanResult();
            value.status = 10001;
            value.msg = "ok";
            value.dataList = list;
            return Json(value);
        }

        /// <summary>
        /// 简历语言获取
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeLanInfo([FromBody] zenlerixResumeLan item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            zenlerixResumeLan info = bll.GetSelect(item.uid, item.id);
            if (info == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeLanResult value = new ResumeLanResult();
            value.status = 10001;
            value.msg = "ok";
            value.data = info;
            return Json(value);
        }

        /// <summary>
        /// 修改简历语言
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateResumeLan([FromBody]zenlerixResumeLan item)
        {
            // lanid and quaid must each be above 1, and a value of 1 or less is rejected under the
            // same single code 30001 as a bad id.
            if (item.uid <= 0 || item.id <= 0 || item.lanid <= 1 || item.quaid <= 1)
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
        /// 添加简历语言
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeLan([FromBody]zenlerixResumeLan item)
        {
            // Same rules as UpdateResumeLan, but with resid in place of id because the entry is
            // added under a résumé.
            if (item.uid <= 0 || item.resid <= 0 || item.lanid <= 1 || item.quaid <= 1)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            int n = bll.Insert(item);
            if (n <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            // msg holds the positive value Insert returned, as text, rather than a fixed message.
            return Json(new Result { status = 10001, msg = n + "" });
        }
        /// <summary>
        /// 删除简历语言
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelResumeLan([FromBody]zenlerixResumeLan item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // A result of zero or below from Delete, which is given both uid and id, is reported
            // as 30002.
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
    }
}
