/*
 * Adds and reads 就业 records by passing a ParaEncrypt body to LsfJiuyeBll and serializing its
 * result. Adding requires LoginAuthToken; reading does not.
 */
using System.Collections.Generic;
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

namespace WebApi.Controllers
{
    /// <summary>
    /// 就业类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class JiuyeController : ApiController
    {
        private readonly LsfJiuyeBll bll = new LsfJiuyeBll();
        /// <summary>
        /// 添加就业管理
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddJiuye(ParaEncrypt obj)
        {
            // No [FromBody] is needed, because Web API binds complex parameter types from the body
            // by default, the same as actions that state it.
            return Json(bll.AddJiuye(obj));
        }
        /// <summary>
        /// 获取就业信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJiuyeInfo(ParaEncrypt obj)
        {
            // The result is serialized uncast, so whatever type GetJiuyeInfo returns shapes the
            // response.
            return Json(bll.GetJiuyeInfo(obj));
        }
    }
}
