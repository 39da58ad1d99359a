/*
 * Checks a completed captcha and, if it passes, sends a text-message verification code to the
 * given mobile number. ProcessRequest acts only when testType is "0": it copies request fields
 * into a ParaGeeTestVerify and writes the JSON status string that GeeTestVerifyRealizeByMobile
 * returns. That method depends on the session values left by GeeTestCaptcha and applies a send
 * limit. On success it stores the code, number and send time in session for the order handler to
 * compare against. Status 10001 means the code was sent; 30001 to 30004 mark the reasons for
 * rejection.
 */
using System;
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
    /// GeeTestVerify 的摘要说明
    /// </summary>
    public class GeeTestVerify : IHttpHandler,IRequiresSessionState
    {
        public void ProcessRequest(HttpContext context)
        {
            context.Response.ContentType = "text/plain";
            // Any other testType, including a missing one, leaves the response body empty.
            string testType = context.Request["testType"] == null ? "" : context.Request["testType"].ToString();
            if (testType == "0")
            {
                ParaGeeTestVerify para = new ParaGeeTestVerify();
                #region 构造para对象
                // The Request indexer searches the query string, form, cookies and server
                // variables in turn. Each absent field becomes an empty string rather than null.
                para.fnGeetestChallenge = context.Request["geetest_challenge"] == null ? "" : context.Request["geetest_challenge"].ToString();
                para.fnGeetestValidate = context.Request["geetest_validate"] == null ? "" : context.Request["geetest_validate"].ToString();
                para.fnGeetestSeccode = context.Request["geetest_seccode"] == null ? "" : context.Request["geetest_seccode"].ToString();
                para.mobile = context.Request["mobile"] == null ? "" : context.Request["mobile"].ToString();
                para.isCheckComUser = context.Request["isCheckComUser"] == null ? "" : context.Request["isCheckComUser"].ToString();
                para.isCheckPersonalUser = context.Request["isCheckPersonalUser"] == null ? "" : context.Request["isCheckPersonalUser"].ToString();
                para.isCheckHumanResourcesUser = context.Request["isCheckHumanResourcesUser"] == null ? "" : context.Request["isCheckHumanResourcesUser"].ToString();
                #endregion
                context.Response.Write(GeeTestVerifyRealizeByMobile(context,para));
            }
        }
        //手机短信接口
        public string GeeTestVerifyRealizeByMobile(HttpContext context,ParaGeeTestVerify para)
        {
            // The number is checked before any captcha or session work, so a bad number returns
            // 30002 even when no captcha round took place.
            if (!dataValidate.IsMobilePhoneNumber(para.mobile))
            {
                return "{\"status\":30002,\"msg\":\"电话号码为空或电话号码格式不正确\"}";
            }
            GeetestLib geetest = new GeetestLib("YOUR_GEETEST_ID", "YOUR_GEETEST_KEY", 20000, null);
            // A missing status means GeeTestCaptcha did not run in this session, so the request is
            // refused with 30001.
            if (context.Session["gt_server_status"] == null)
            {
                return "{\"status\":30001,\"msg\":\"非法操作\"}";
            }
            // The unboxing cast needs the stored object to be a byte, which matches what
            // GeeTestCaptcha saves.
            byte gt_server_status_code = (byte)context.Session["gt_server_status"];
            // GeeTestCaptcha stores userID together with gt_server_status, so in that flow passing
            // the check above means userID is set too.
            string geetest_gt_user = context.Session["userID"].ToString();

            int gtResult = 0;
            // Status 1 selects the library's full check, which is tied to the same user id used in
            // pre-processing. Any other value uses its fallback check, which takes no user id.
            if (gt_server_status_code == 1)
            { //gt服务正常，进行二次验证
                gtResult = geetest.enhencedValidateRequest(para.fnGeetestChallenge, para.fnGeetestValidate, para.fnGeetestSeccode, geetest_gt_user);
            }
            else
            {
                //gt服务宕机，切换到failback模式
                gtResult = geetest.failbackValidateRequest(para.fnGeetestChallenge, para.fnGeetestValidate, para.fnGeetestSeccode);
            }
            // Only a result of 1 counts as a pass. Anything else is reported as 30001, the same
            // status as a missing session.
            if (gtResult == 1)
            { //极验验证成功
                string accessIp = context.Request.UserHostAddress;

                LsfSmsRecordBll SmsRecordBll = new LsfSmsRecordBll();
                //判断当前发送短信次数是否超标

                if (!SmsRecordBll.IsCanSend(accessIp, para.mobile))
                {
                    return "{\"status\":30003,\"msg\":\"发送次数超标\"}";
                }

                string Conpart = "样例人才站";
                // A null return means no code was sent, and the method answers with 30004.
                int? verifyCode = SmsSend.SendVerifyCode(accessIp, para.mobile, 0, Conpart);
                if (verifyCode != null)
                {
                    // serviceInterface.AddKechengOrder passes these three session values on as
                    // GeeSendCodeSession, mobileSession and GeeSendTimeSession.
                    context.Session["GeeSendCode"] = verifyCode;
                    context.Session["mobile"] = para.mobile;
                    context.Session["GeeSendTime"] = System.DateTime.Now;
                    LsfSmsRecord reSms = new LsfSmsRecord();

                    string content = "验证码为" + verifyCode + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【" + Conpart + "】";
                    // The saved record includes the full message text and the code as a string.
                    reSms.SaveSmsRecord(1, 1, 0, 0, accessIp, para.mobile, verifyCode.ToString(), content, 0);
                    return "{\"status\":10001,\"msg\":\"短信发送成功\"}";
                }
                else
                {
                    return "{\"status\":30004,\"msg\":\"短信发送失败\"}";
                }
            }
            else
            {  //极验验证失败
                return "{\"status\":30001,\"msg\":\"非法操作\"}";
            }
        }
        public bool IsReusable
        {
            get
            {
                return false;
            }
        }
        #region 类
        /// <summary>
        /// Carries request fields. ProcessRequest fills only the first seven properties.
        /// </summary>
        public class ParaGeeTestVerify
        {//参数类
            public string fnGeetestChallenge { get; set; }
            public string fnGeetestValidate { get; set; }
            public string fnGeetestSeccode { get; set; }
            public string mobile { get; set; }
            public string isCheckComUser { get; set; }
            public string isCheckPersonalUser { get; set; }
            public string isCheckHumanResourcesUser { get; set; }

            public string userName { get; set; }
            public string passWord { get; set; }
            public string userType { get; set; }
            public string isAutoLogin { get; set; }
            public string isCheckBasicInfo { get; set; }
            public string isCheckResume { get; set; }
            public string isCheckZhizhao { get; set; }
            public string isCheckJob { get; set; }
        }
        #endregion

    }
}
