/*
 * Serves a résumé's experience entries with the same five-action pattern: list, detail, update,
 * add and delete. Each is a POST with a lsfResumeSchool body, handled by one LsfResumeSchoolBll
 * instance. Each action rejects bad input with 30001 before it calls the business layer. It
 * answers 30002 for a null, empty or non-positive business result and 10001 on success. Only the
 * three write actions carry LoginAuthToken. Reads answer with ResumeSchoolResult and writes with
 * the plain Result.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using Newtonsoft.Json.Linq;
using Swagger.Net.Annotations;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;

namespace WebApi.Controllers
{
    /// <summary>
    /// 经历控制器
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeSchoolController : ApiController
    {
        /// <summary>
        /// Business object for this controller instance; every action below delegates to it after
        /// its own checks.
        /// </summary>
        private readonly LsfResumeSchoolBll bll = new LsfResumeSchoolBll();

        /// <summary>
        /// 获取经历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetResumeSchoolList([FromBody] lsfResumeSchool item)
        {
            // Both uid and resid must be above zero. jaID passes through as given, with no range
            // check here.
            if (item.uid <= 0 || item.resid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var list = bll.GetList(item.uid, item.resid, item.jaID);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new ResumeSchoolResult { status = 10001, msg = "ok", dataList = list });
        }


        /// <summary>
        /// 获取经历详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetResumeSchoolInfo([FromBody] lsfResumeSchool item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var edu = bll.GetSelect(item.uid, item.id);
            // A null from GetSelect becomes 30002, so data is never sent empty with status 10001.
            if (edu == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new ResumeSchoolResult { status = 10001, msg = "ok", data = edu });
        }

        /// <summary>
        /// 修改经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult UpdateResumeSchool([FromBody] lsfResumeSchool item)
        {
            // Besides a positive uid and id, an update needs type, name and remark all non-empty.
            // Any one of them empty is enough to return 30001 without calling Update.
            if (item.uid <= 0 || item.id <= 0 || String.IsNullOrEmpty(item.type) || String.IsNullOrEmpty(item.name) || String.IsNullOrEmpty(item.remark))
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
        /// 添加经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddResumeSchool([FromBody] lsfResumeSchool item)
        {
            // The add checks resid where the update checks id; the other required fields are the
            // same.
            if (item.uid <= 0 || item.resid <= 0 || String.IsNullOrEmpty(item.type) || String.IsNullOrEmpty(item.name) || String.IsNullOrEmpty(item.remark))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var id = bll.Insert(item);
            if (id <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            // On success msg carries the inserted id as a string, so an insert returning 12 gives
            // msg "12" rather than a success message.
            return Json(new Result { status = 10001, msg = id.ToString() });
        }

        /// <summary>
        /// 删除经历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult DelResumeSchool([FromBody] lsfResumeSchool item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Delete receives both uid and id, and any result of zero or below is answered with
            // 30002 and 删除失败.
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
    }
}
