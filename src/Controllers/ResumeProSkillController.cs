/*
 * Serves a résumé's skill entries through five POST actions. Each action takes a lsfResumeProSkill
 * body and uses one LsfResumeProSkillBll instance. Each action first checks its required fields
 * and answers status 30001 when one fails. It then calls the business method and answers 30002
 * when the call yields nothing or a count of zero or less, else 10001. The add, update and delete
 * actions carry LoginAuthToken; the list and detail reads do not. Reads return
 * ResumeProSkillResult, filling dataList for a list and data for one record, while writes return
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
    /// ResumeProSkillController
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeProSkillController : ApiController
    {
        /// <summary>
        /// Created with each controller instance and used by all five actions, so every data access
        /// in this controller runs through it.
        /// </summary>
        private readonly LsfResumeProSkillBll bll = new LsfResumeProSkillBll();
        /// <summary>
        /// 获取技能列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetResumeProSkillList([FromBody] lsfResumeProSkill item)
        {
            // A list needs uid and resid both above zero. jaID is forwarded with no check, so 0 or
            // a negative value reaches GetList as sent.
            if (item.uid <= 0 || item.resid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var list = bll.GetList(item.uid, item.resid, item.jaID);
            // A null list and an empty list are treated alike, so the client gets 30002 and never
            // an empty dataList with 10001.
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new ResumeProSkillResult { status = 10001, msg = "ok", dataList = list });
        }


        /// <summary>
        /// 获取详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetResumeProSkillInfo([FromBody] lsfResumeProSkill item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var skill = bll.GetSelect(item.uid, item.id);
            if (skill == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new ResumeProSkillResult { status = 10001, msg = "ok", data = skill });
        }

        /// <summary>
        /// 修改技能
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult UpdateResumeProSkill([FromBody] lsfResumeProSkill item)
        {
            // An update names its row by id, whereas an add names the parent résumé by resid. Both
            // require non-empty name and degree, and an empty string fails the same way as null.
            if (item.uid <= 0 || item.id <= 0 || String.IsNullOrEmpty(item.name) || String.IsNullOrEmpty(item.degree))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Update returns a number, and zero or below is answered with 30002 and 修改失败.
            if (bll.Update(item) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 添加技能
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddResumeProSkill([FromBody] lsfResumeProSkill item)
        {
            if (item.uid <= 0 || item.resid <= 0 || String.IsNullOrEmpty(item.name) || String.IsNullOrEmpty(item.degree))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var id = bll.Insert(item);
            if (id <= 0)
            {
                return Json(new Result { status = 30002, msg = "添加失败" });
            }
            // The new id comes back as the text of msg: an insert returning 57 gives msg "57", so
            // a client reads the id from msg.
            return Json(new Result { status = 10001, msg = id.ToString() });
        }

        /// <summary>
        /// 删除技能
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult DelResumeProSkill([FromBody] lsfResumeProSkill item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // A value of zero or below from Delete is answered with 30002. uid is passed together
            // with id, not id alone.
            if (bll.Delete(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
    }
}
