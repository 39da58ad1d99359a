/*
 * Handles 关注 relations through LsfGuanzhuBll: checking, adding and removing a followed 招聘会,
 * listing recent activity of a user's follows, toggling a follow, and paging the follow, fan and
 * 双选会 lists. The three 招聘会 endpoints check uid, gzType and glID in that order and stop at the
 * first non-positive one, with codes 30001 to 30003. The other endpoints pass the lsfGuanzhu body
 * straight through. Every action takes uid from the body, including those with the LoginAuthToken
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Security;
using System.Web.SessionState;
using JDZJModel;
using JDZJBLL;
using System.Web.Http.Filters;
using LsfAuthHelp;
using LitJson;
using JDZJDAL;
using LsfComm;
using TLSSigAPIv2;
using CommonSocialAccount;
using System.Net.Mail;
using cn.jpush.api;
using cn.jpush.com.thoughtworks.xstream.core.util;
using cn.jpush.api.push.model.audience;
using cn.jpush.api.push.model;
using cn.jpush.api.common;
using cn.jpush.api.common.resp;
using Aop.Api;
using Aop.Api.Request;
using System.Data.SqlClient;

namespace WebApi.Controllers
{
    /// <summary>
    /// 关注类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class GuanzhuController : ApiController
    {
        private readonly LsfGuanzhuBll guanzhuBll = new LsfGuanzhuBll();

        /// <summary>
        /// 检测是否已关注招聘会
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ExistZhaopinhui([FromBody] lsfGuanzhu item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "用户编号为空" });
            }
            if (item.gzType <= 0)
            {
                return Json(new Result() { status = 30002, msg = "编号类型为空" });
            }
            if (item.glID <= 0)
            {
                return Json(new Result() { status = 30003, msg = "关联编号为空" });
            }

            // Only a negative result from ExistZhaopinhui maps to 30004. Zero or any positive
            // value falls through to 10001, so the response code depends only on the sign the
            // business layer returns.
            if (guanzhuBll.ExistZhaopinhui(item) < 0)
            {
                return Json(new Result() { status = 30004, msg = "招聘会已存在" });
            }
            else
            {
                return Json(new Result() { status = 10001, msg = "招聘会不存在" });
            }
        }
        /// <summary>
        /// 添加关注招聘会
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddGuanzhuZhaopinhui([FromBody] lsfGuanzhu item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }
            if (item.gzType <= 0)
            {
                return Json(new Result() { status = 30002, msg = "编号类型为空" });
            }
            if (item.glID <= 0)
            {
                return Json(new Result() { status = 30003, msg = "关联编号为空" });
            }

            // A non-positive return from the add is reported as 30004. Requests that fail the
            // checks above never reach the business layer.
            if (guanzhuBll.AddGuanzhuZhaopinhui(item) <= 0)
            {
                return Json(new Result() { status = 30004, msg = "关注失败" });
            }
            else
            {
                return Json(new Result() { status = 10001, msg = "关注成功" });
            }
        }
        /// <summary>
        /// 取消关注招聘会
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelGuanzhuZhaopinhui([FromBody] lsfGuanzhu item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }
            if (item.gzType <= 0)
            {
                return Json(new Result() { status = 30002, msg = "编号类型为空" });
            }
            if (item.glID <= 0)
            {
                return Json(new Result() { status = 30003, msg = "关联编号为空" });
            }

            // Delete gets the whole item, with uid, gzType and glID all checked positive above. A
            // result of zero or less is reported as 30004.
            if (guanzhuBll.Delete(item) <= 0)
            {
                return Json(new Result() { status = 30004, msg = "取消失败" });
            }
            else
            {
                return Json(new Result() { status = 10001, msg = "取消成功" });
            }
        }

        /// <summary>
        /// 查看他人最近关注
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetUserguanzhudongtai([FromBody]lsfGuanzhu item)
        {
            // Passes a fixed 5 as the second argument with uid. uid is not checked here, so any
            // value, including zero, reaches the business layer.
            List<lsfNews> ls = guanzhuBll.ByjGetUserguanzhudongtai(item.uid, 5);
            if (ls == null || ls.Count <= 0)
            {
                // Null and empty results are both reported as 30001 with no dataList.
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            }

            NewsResult result = new NewsResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = ls;
            return Json(result);
        }
        /// <summary>
        /// 添加关注
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrCancelGuanzhu([FromBody] lsfGuanzhu item)
        {
            // Whether the call adds or removes the follow is decided in the business layer, which
            // also builds the full response.
            return Json(guanzhuBll.AddOrCancelGuanzhu(item));
    
        }
        /// <summary>
        /// 获取用户关注列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjUserGuanzhuListByPage([FromBody] lsfGuanzhu item)
        {
            // Both the paging values and the uid whose follows are listed come from the body.
            return Json(guanzhuBll.ByjUserGuanzhuListByPage(item));
        }
        /// <summary>
        /// 获取用户粉丝列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjUserFensiListByPage([FromBody] lsfGuanzhu item)
        {
            // Same pass-through as the follow list, but without the login filter.
            return Json(guanzhuBll.ByjUserFensiListByPage(item));
        }
        /// <summary>
        /// 获取双选会关注列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUserShuangxuanhuiListByPage([FromBody]lsfGuanzhu item)
        {
            // Calls ByjUserShuangxuanhuiListByPage and serializes the result without a null or
            // empty check.
            return Json(guanzhuBll.ByjUserShuangxuanhuiListByPage(item));
        }
    }
}
