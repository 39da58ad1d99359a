/*
 * Handles messages and message info over POST, with no action marked LoginAuthToken. AddMessage
 * validates its own body and then inserts through LsfMessageBll. The other actions pass a
 * ParaEncrypt body to LsfMessageBll, or to an LsfMessageInfoBll made per call, and return its
 * result as JSON unchanged.
 */
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using JDZJBLL.Message;
using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class MessageController : ApiController
    {
        private readonly LsfMessageBll bll = new LsfMessageBll();


        [HttpPost]
        public IHttpActionResult AddMessage([FromBody] lsfMessage item)
        {
            #region 参数验证
            // Checks run in order and the first failure wins: 30001 for a missing type or content,
            // 30002 for email, 30003 for phone. A body with both a bad email and a bad phone
            // therefore gets only 30002.
            if (item.type <= 0 || String.IsNullOrEmpty(item.content))
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // A null or empty email skips the format check, so email is optional; phone below
            // follows the same rule.
            if (!String.IsNullOrEmpty(item.email))
            {
                if (!dataValidate.IsMail(item.email))
                {
                    Result result = new Result { status = 30002, msg = "邮箱格式错误" };
                    return Json(result);
                }
            }

            if (!String.IsNullOrEmpty(item.phone))
            {
                if (!dataValidate.IsPhoneNumber(item.phone))
                {
                    Result result = new Result { status = 30003, msg = "电话/手机格式错误" };
                    return Json(result);
                }
            }

            #endregion

            // A positive value from Insert is returned as msg text, so 42 gives status 10001 and
            // msg "42"; zero or less gives 30004.
            int bl = bll.Insert(item);
            if (bl > 0)
            {
                Result result = new Result { status = 10001, msg = bl.ToString() };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 30004, msg = "提交失败" };
                return Json(result);
            }
        }


        [HttpPost]
        public IHttpActionResult GetMessageListByPage(
            [FromBody]ParaEncrypt item)
        {
            // Unlike AddMessage, this and the actions below hand their body to the BLL without
            // checks of their own.
            MessageResult result = bll.GetMessageListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetMessageInfoListByPage(
            [FromBody]ParaEncrypt item)
        {
            // Each message-info action creates its own LsfMessageInfoBll because the controller's
            // field holds only LsfMessageBll.
            LsfMessageInfoBll messageInfoBll = new LsfMessageInfoBll();
            MessageInfoResult result = messageInfoBll.GetMessageInfoListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult SetMessageInfoLook(
            [FromBody]ParaEncrypt item)
        {
            LsfMessageInfoBll messageInfoBll = new LsfMessageInfoBll();
            Result result = messageInfoBll.SetMessageInfoLook(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult AddMessageInfo(
            [FromBody]ParaEncrypt item)
        {
            LsfMessageInfoBll messageInfoBll = new LsfMessageInfoBll();
            Result result = messageInfoBll.AddMessageInfo(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetMessageInfoWeiduCount(
            [FromBody]ParaEncrypt item)
        {
            LsfMessageInfoBll messageInfoBll = new LsfMessageInfoBll();
            Result result = messageInfoBll.GetMessageInfoWeiduCount(item);
            return Json(result);
        }
    }
}
