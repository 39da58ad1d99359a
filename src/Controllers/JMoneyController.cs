/*
 * Returns the 充值金额 options from LsfJMoneyBll in a JMoneyResult, or a not-found Result when there
 * are none. The endpoint takes no input and has no login filter.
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

namespace WebApi.Controllers
{
    /// <summary>
    /// 金额类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class JMoneyController : ApiController
    {
        private readonly LsfJMoneyBll jMoneyBll = new LsfJMoneyBll();
        /// <summary>
        /// 获取充值金额列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJMoneyList()
        {
            // GetList takes no filter, so every request sees the same list the business layer
            // returns.
            List<lsfJMoney> ls = jMoneyBll.GetList();
            // A client gets 30001 rather than an empty dataList whenever no rows come back,
            // whether GetList returned null or an empty list.
            if (ls == null || ls.Count <= 0)
            {
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            }
            else
            {
                JMoneyResult result = new JMoneyResult();
                result.status = 10001;
                result.msg = "ok";
                result.dataList = ls;
                return Json(result);
            }
        }
    }
}
