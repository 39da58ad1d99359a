/*
 * Exposes POST endpoints for 单位 data that pass the request body straight to a shared LsfDanweiBll
 * and return whatever it gives back as JSON. No action checks input or builds a response itself.
 * The business layer builds the whole payload, and every action casts it to Dictionary<string,
 * object> before handing it to Json. Three of the five actions carry the LoginAuthToken filter;
 * the name search and the type list do not.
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
    /// 单位类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class DanweiController : ApiController
    {

        /// <summary>
        /// This field is static, so one business-layer instance serves every controller instance
        /// and every concurrent request. Any state it holds is shared across requests.
        /// </summary>
        private static readonly LsfDanweiBll bll = new LsfDanweiBll();
        /// <summary>
        /// 根据名称获取单位列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListLikeName(ParaEncrypt obj)
        {
            // The explicit cast throws InvalidCastException if the business layer returns anything
            // other than a Dictionary<string, object>, so its return type has to stay compatible
            // with this cast.
            return Json((Dictionary<string, object>)bll.GetListLikeName(obj));
        }
        /// <summary>
        /// 获取单位信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetDanweiInfo([FromBody] ParaEncrypt obj)
        {
            return Json((Dictionary<string, object>)bll.GetDanweiInfo(obj));
        }
        /// <summary>
        /// 添加或编辑单位信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditDanweiInfo([FromBody] ParaEncrypt obj)
        {
            return Json((Dictionary<string, object>)bll.AddOrEditDanweiInfo(obj));
        }
        /// <summary>
        /// 检测单位是否完成个人单位信息填写
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHasFinishedDanwei([FromBody] ParaEncrypt obj)
        {
            return Json((Dictionary<string, object>)bll.IsHasFinishedDanwei(obj));
        }
        /// <summary>
        /// 获取单位类型列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetDanweiTypeList()
        {
            // This action takes no parameters, so any request body is ignored.
            return Json((Dictionary<string, object>)bll.GetDanweiTypeList());
        }
    }
}
