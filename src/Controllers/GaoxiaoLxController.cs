/*
 * Exposes one parameterless POST endpoint that returns the full list from a static LsfGaoxiaoLxBll
 * as JSON, with no filter, check or wrapping.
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
using System.Data.SqlClient;

namespace WebApi.Controllers
{
    /// <summary>
    /// 高校类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class GaoxiaoLxController : ApiController
    {

        /// <summary>
        /// This field is static, so the single business-layer instance is shared by every request
        /// this controller handles.
        /// </summary>
        private static readonly LsfGaoxiaoLxBll bll = new LsfGaoxiaoLxBll();

     
        /// <summary>
        ///  获取高校列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGaoxiaoLxList()
        {
            // Any request body is ignored. The business layer's result is serialized as returned,
            // including null or empty.
            return Json(bll.GetList());
        }
    }
}
