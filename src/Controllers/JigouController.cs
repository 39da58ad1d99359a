/*
 * Exposes one POST endpoint with no login filter that returns a page of 机构 records. The lsfjigou
 * body goes to LsfJigouBll and the result is sent back as JSON.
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
using JDZJDAL.PaicaiEntity;

namespace WebApi.Controllers
{
    /// <summary>
    /// 机构类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class JigouController : ApiController
    {
        private readonly LsfJigouBll bll = new LsfJigouBll();

        /// <summary>
        /// 获取机构列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJigouListByPage(lsfjigou item)
        {
            // Web API binds lsfjigou from the body by its default rule for complex types, even
            // without [FromBody]. The cast to Dictionary<string, object> throws if the business
            // layer returns another type.
            return Json((Dictionary<string, object>)bll.GetJigouListByPage(item));
        }

    }
}
