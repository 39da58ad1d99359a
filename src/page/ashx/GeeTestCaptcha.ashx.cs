/*
 * Starts a captcha round with GeetestLib. It runs the library's pre-processing for the session
 * user, stores the returned server status code and the user id in session, and writes the
 * library's response string as plain text. GeeTestVerify reads both session values later, so this
 * handler has to run first in the same session.
 */
using System.Web;
using System.Web.SessionState;
using System.Net.Http; 
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

using LsfComm;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;
using GeetestSDK;

namespace WebApi.page.ashx
{
    /// <summary>
    /// GeeTestCaptcha 的摘要说明
    /// </summary>
    public class GeeTestCaptcha : IHttpHandler,IRequiresSessionState
    {

        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            context.Response.Write(GetCaptcha(context));
        }
        public string GetCaptcha(HttpContext context)
        {
            GeetestLib geetest = new GeetestLib("YOUR_GEETEST_ID", "YOUR_GEETEST_KEY", 20000, null);

            // Visitors without a session userID are recorded as "0", so the verify step has a user
            // id to pass back to the library.
            string userid = context.Session["userID"] == null ? "0" : context.Session["userID"].ToString();
            byte gt_server_status_code = geetest.preProcess(userid, "web", "127.0.0.1");
            context.Session["gt_server_status"] = gt_server_status_code;
            context.Session["userID"] = userid;

            return geetest.getResponseStr();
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
