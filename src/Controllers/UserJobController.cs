/*
 * Lets a signed-in user list the jobs they have saved, add a saved job, or remove one, all over
 * HTTP POST. Each action hands the posted uid, or the uid and jid, to one shared LsfUserJobBll and
 * carries the LoginAuthToken attribute. Every reply is a JSON envelope whose status is 10001 on
 * success and 30001 otherwise, and whose msg holds the text shown to the user.
 */
using LsfAuthHelp;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using JDZJModel;
using JDZJBLL;
using JDZJDAL;

namespace WebApi.Controllers
{
    /// <summary>
    /// 用户收藏职位[迁移]
    /// </summary>
    [ApiExplorerSettings(IgnoreApi=true)]
    public class UserJobController : ApiController
    {
        /// <summary>
        /// Created with each controller instance. Web API builds a controller per request, so this
        /// business object carries no state from one request to the next.
        /// </summary>
        LsfUserJobBll userJobBll = new LsfUserJobBll();

        /// <summary>
        /// 根据用户ID获取收藏列表[迁移]
        /// </summary>
        /// <param name="item">参数：uid</param>
        /// <returns>收藏列表</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserJobList([FromBody]ParaUserJob item)
        {
            List<lsfUserJob> dataList = userJobBll.GetUserJobList(item.uid);
            // A null list and an empty list both give 30001, so a user with no saved jobs gets the
            // failure status rather than a success with an empty list.
            if (dataList == null || dataList.Count <= 0)
                return Json(new Result { status = 30001, msg = "未查到数据" });

            UserJobReault result = new UserJobReault();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = dataList;
            return Json(result);
        }

        /// <summary>
        /// 删除收藏职位[迁移]
        /// </summary>
        /// <param name="item">uid,jid</param>
        /// <returns>删除成功或失败</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UserJobDelete([FromBody]ParaUserJob item)
        {
            // Any positive return from Delete counts as success. Zero or less gives 30001.
            if (userJobBll.Delete(item.uid, item.jid) > 0)
                return Json(new Result { status = 10001, msg = "删除成功" });
            else
                return Json(new Result { status = 30001, msg = "删除失败" });
        }

        /// <summary>
        /// 添加收藏职位[迁移]
        /// </summary>
        /// <param name="item">参数：uid，jid</param>
        /// <returns>添加成功或失败</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UserJobAdd([FromBody]ParaUserJob item)
        {
            // Same rule as the delete: a positive return from Insert means the job was added.
            if (userJobBll.Insert(item.uid, item.jid) > 0)
                return Json(new Result { status = 10001, msg = "添加成功" });
            else
                return Json(new Result { status = 30001, msg = "添加失败" });
        } 
    }
}
