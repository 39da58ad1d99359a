/*
 * Exposes 积分记录 endpoints for invitation-registration details, tasks without points, check-in
 * status and the check-in itself. Each passes an lsfIntegralRecord2 body to LsfIntegralRecordBll
 * and serializes the IntegralRecord2Result it returns. The controller adds no checks or status
 * mapping, so every status and message comes from the business layer.
 */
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
    /// 积分记录类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class IntegralRecordController : ApiController
    {
        /// <summary>
        /// Web API creates a controller per request, so each request gets its own business-layer
        /// instance.
        /// </summary>
        private readonly LsfIntegralRecordBll bll = new LsfIntegralRecordBll();


        /// <summary>
        ///  获取邀请注册的明细
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListOfYaoqingReg([FromBody]lsfIntegralRecord2 item)
        {
            IntegralRecord2Result res = bll.GetListOfYaoqingReg(item);
            return Json(res);
        }
        /// <summary>
        /// 获取没有积分的任务列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHasNotIntegralList([FromBody]lsfIntegralRecord2 item)
        {
            IntegralRecord2Result res = bll.GetHasNotIntegralList(item);
            return Json(res);
        }

        /// <summary>
        /// 获取是否已经签到
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetIsHasQiandao([FromBody]lsfIntegralRecord2 item)
        {
            // The status query has no login filter, so only the body identifies the user being
            // checked.
            IntegralRecord2Result res = bll.GetIsHasQiandao(item);
            return Json(res);
        }
        /// <summary>
        /// 签到
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult Qiandao([FromBody]lsfIntegralRecord2 item)
        {
            // Only this action carries LoginAuthToken. The controller does not first call
            // GetIsHasQiandao; that is a separate endpoint.
            IntegralRecord2Result res = bll.Qiandao(item);
            return Json(res);
        }
    }
}
