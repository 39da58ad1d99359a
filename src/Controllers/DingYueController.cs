/*
 * Handles creating, cancelling and counting 订阅 records over POST, checking a ParaDingYue body
 * before calling LsfDingYueBll. Add and cancel take the user id from the token model and ignore
 * any uid in the body, while the count endpoint takes uid from the body. Each response is a
 * status/msg pair: 10001 on success, and a 3000x code that identifies the step that rejected the
 * request.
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
    /// 订阅类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class DingYueController : ApiController
    {
        /// <summary>
        /// Web API creates a controller per request, so this business-layer instance is not shared
        /// between requests.
        /// </summary>
        private readonly LsfDingYueBll bll = new LsfDingYueBll();
        /// <summary>
        /// 添加订阅
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddDingyue([FromBody] ParaDingYue item)
        {
            // type1 and shi must both be positive. type2 and keywords are passed on to the
            // duplicate check unchecked.
            if (item.type1 <= 0 || item.shi <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }
            lsfUser u = LsfAuthHelp.GenerateToken.GetTokenModel("");
            // Replaces any uid sent in the body with the id of the user returned by GetTokenModel,
            // so the body cannot choose the account.
            item.uid = u.id;

            // Any positive count for the same uid, type1, type2, shi and keywords rejects the
            // request with 30002 before anything is inserted.
            if (bll.Exist(item.uid, item.type1, item.type2, item.shi, item.keywords) > 0)
            {
                return Json(new Result() { status = 30002, msg = "您已订阅过了，不能重复订阅" });
            }
            int id = bll.AddDingyue(item);
            if (id <= 0)
            {
                return Json(new Result() { status = 30003, msg = "订阅失败" });
            }
            else
            {
                DingYueResult m = new DingYueResult();
                m.status = 10001;
                // On success the new id is returned as a string in msg, not in a data field. For
                // example, an id of 57 gives msg "57".
                m.msg = id.ToString();
                return Json(m);
            }
        }
        /// <summary>
        /// 取消订阅
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelDingyue([FromBody] ParaDingYue item)
        {
            if (item.id <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }
            lsfUser u = LsfAuthHelp.GenerateToken.GetTokenModel("");
            item.uid = u.id;


            // The delete gets both the token user's uid and the subscription id. A result of zero
            // or less reports 30002.
            if (bll.DelDingyue(item.uid, item.id) <= 0)
            {
                return Json(new Result() { status = 30002, msg = "取消失败" });
            }
            else
            {
                return Json(new Result() { status = 10001, msg = "取消成功" });
            }
        }
        /// <summary>
        /// 获取订阅数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetDingyueCount([FromBody] ParaDingYue item)
        {
            // There is no login filter here: the count is for whatever positive uid the body
            // names, and it comes back as a string in msg.
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }
            return Json(new Result() { status = 10001, msg = bll.GetCount(item.uid).ToString() });


        }
    }
}
