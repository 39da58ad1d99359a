/*
 * Dispatches on the action parameter. The only recognized action, AddKechengOrder, builds a
 * yxlKechengOrder from request fields and session state, passes it to YxlkechengOrderBll, and
 * writes the result as JSON. The code, mobile and send time that GeeTestVerify left in session
 * travel in the model, so the business layer can compare them with what the user submitted. On
 * status 10001, the session's user_id, user_type and user_name are set to the returned id, 0 and
 * the mobile number.
 */
using System;
using System.Web;
using System.Web.SessionState;

using System.Security.Cryptography;

//处理程序结果返回 

using LsfComm;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;
namespace WebApi.page.ashx
{
    /// <summary>
    /// serviceInterface 的摘要说明
    /// </summary>
    public class serviceInterface : IHttpHandler,IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {            
            context.Response.ContentType = "text/plain";
            // A missing or empty action returns 30001; an unrecognized non-empty action writes
            // nothing.
            string act = context.Request["action"] == null ? "" : context.Request["action"].ToString();
            if (string.IsNullOrEmpty(act))
            {
                context.Response.Write("{\"status\":30001,\"msg\":\"非法操作\"}");
                return;
            }
            if (act == "AddKechengOrder")
            {
                context.Response.Write(AddKechengOrder(context));
            }
        }

        public string AddKechengOrder(HttpContext context)
        {            
            yxlKechengOrder model = new yxlKechengOrder();

            // uid is taken from the session rather than from the request.
            model.uid = dataConversion.FormateInt(context.Session["user_id"],0);
            
            // The mobile number is URL-decoded again after ASP.NET's own decoding and then
            // trimmed, so surrounding spaces don't reach the values the business layer compares.
            model.userMobile = context.Request["mobile"] == null ? "" : context.Server.UrlDecode(context.Request["mobile"].ToString());
            model.userMobile = model.userMobile.Trim();

            model.verifyCode = context.Request["verifyCode"] == null ? "" : context.Request["verifyCode"].ToString();
            model.verifyCode = model.verifyCode.Trim();

            // Passed as the raw session object. It is null when no code was sent in this session;
            // otherwise it holds the boxed int that GeeTestVerify stored.
            model.GeeSendCodeSession = context.Session["GeeSendCode"];


            model.userName = context.Request["userName"] == null ? "" : context.Request["userName"].ToString();
            model.userSex = dataConversion.FormateInt(context.Request["userSex"],0);
    
            model.orderNum = context.Request["orderNum"] == null ? "" : context.Server.UrlDecode(context.Request["orderNum"].ToString());
            model.beizhu = dataConversion.FormateInt(context.Request["beizhu"],0);

            model.kcType = dataConversion.FormateInt(context.Request["kcType"],0);
            model.kcId = dataConversion.FormateInt(context.Request["kcId"],0);
            // Request names differ from model names here: kclx fills jibie, and cengci fills
            // kpcounty.
            model.jibie = dataConversion.FormateInt(context.Request["kclx"],0);
            model.kpcounty = dataConversion.FormateInt(context.Request["cengci"],0);

            model.siteid = dataConversion.FormateInt(context.Request["siteid"],0);
            model.lyUrl = "样例人才App";
            model.sitename = "样例人才站";
            model.GeeSendTimeSession = context.Session["GeeSendTime"];
            model.mobileSession = context.Session["mobile"];

            int userid = 0;
            // The business call fills userid through ref. It is used below only when the status is
            // 10001.
            KechengOrderResult result = new YxlkechengOrderBll().AddKechengOrder(model,ref userid);

            if (result.status == 10001)
            {
                context.Session["user_id"] = userid;
                context.Session["user_type"] = 0;
                context.Session["user_name"] = model.userMobile;                
            }

            // JavaScriptSerializer writes the public properties of KechengOrderResult, so the
            // client receives status along with any other fields it carries.
            System.Web.Script.Serialization.JavaScriptSerializer Serializer = new System.Web.Script.Serialization.JavaScriptSerializer();
            return Serializer.Serialize(result);
        }

        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
    }
}
