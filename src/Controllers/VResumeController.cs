/*
 * Returns a job seeker's resume to a logged-in caller. When that caller is a company with posted
 * jobs, it also records a view notice and pushes an app notification to the resume owner. The
 * notice is written on every company view. The push runs on a background task, and only when the
 * SMS record layer returns a zero count for this company and user. The response never waits for
 * the push.
 */
using JDZJBLL;
using JDZJModel;
using JDZJDAL;
using LitJson;
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using LsfAuthHelp;
using LsfComm;

namespace WebApi.Controllers
{
    /// <summary>
    /// 查看高清简历相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class VResumeController : ApiController
    {
        /// <summary>
        /// These are credential pairs for the two TPNS app channels. The same push request is sent
        /// once with each pair, both to the one server host.
        /// </summary>
        private const uint TpnsAndroidAccessId = 0;
        private const string TpnsAndroidSecretKey = "YOUR_TPNS_ANDROID_SECRET_KEY";
        private const uint TpnsIosAccessId = 0;
        private const string TpnsIosSecretKey = "YOUR_TPNS_IOS_SECRET_KEY";
        private const string TpnsServerHost = "api.tpns.sh.tencent.com";

        private readonly LsfVResumeBll bll = new LsfVResumeBll();

        /// <summary>
        /// 获取简历收费信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeInfo([FromBody]ParaVResume item)
        {
            // The owner uid and the resume id must both be positive. jaID and kzid may be zero;
            // they are passed to the lookup and later decide whether a push is sent.
            if (item.uid <= 0 || item.id <= 0) { return Json(new Result() { status = Status.ParamsError.GetHashCode(), msg = "参数有误" }); }
            lsfVResume resume = bll.GetSelect(item.uid, item.id, item.jaID, item.kzid);
            if (resume == null) { return Json(new Result() { status = Status.SelectNull.GetHashCode(), msg = "未查到数据" }); }
            // The caller's id comes from the login token and overwrites any cuid in the request
            // body. As a result, the company name, job count and notice all refer to the
            // authenticated caller.
            lsfUser user = GenerateToken.GetTokenModel("");
            item.cuid = user.id;
            LsfCompany coDal = new LsfCompany();
            string coname = coDal.GetCompanyNameByUID(item.cuid);
            int jobcount = new LsfReleaseJobBll().GetJobCount(item.cuid, -1);
            // A view counts as a company view only when the caller has an id and at least one job
            // counted by the job service. Other callers get the resume back with no notice and no
            // push.
            if (item.cuid > 0 && jobcount>0)//企业查看
            {
                //记录浏览记录
                lsfNotice notice = new lsfNotice();
                notice.lx = 0;
                notice.type = 2;
                notice.otherid = 0;
                notice.relId = 0;
                notice.resid = item.id;
                notice.uid = item.uid;
                notice.cuid = item.cuid;
                notice.content = coname + "查看了您" + resume.name + "的简历";
                notice.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                notice.index = 0;
                // The notice row is inserted on each company view, whatever the push check below
                // decides.
                new LsfNotice().Insert(notice);

                JDZJDAL.LsfSmsRecord smsDal = new JDZJDAL.LsfSmsRecord();
                // The IP is read here, on the request thread, because HttpContext.Current is not
                // carried into the background task below.
                string ip = System.Web.HttpContext.Current.Request.UserHostAddress;
                // The push is attempted only when this count for the view-resume notice type,
                // company and user is zero or less.
                if (smsDal.GetTodayTimes((int)cl_SendMessage.messageType.interview, (int)cl_SendMessage.SmsNoticeType.查看简历, item.cuid, item.uid) <= 0)
                {
                    // The task is started and never awaited. The response returns without waiting
                    // for either push call, and exceptions are caught and logged inside the task
                    // instead of reaching the client.
                    System.Threading.Tasks.Task t = new System.Threading.Tasks.Task(() =>
                    {
                        // No push is sent when the company's id equals the owner's uid, or when a
                        // jaID or kzid is supplied.
                        if (item.cuid != item.uid && item.jaID <= 0 && item.kzid <= 0)
                        {
                            try
                            {
                                string title = coname + "查看了您的简历！";
                                string content = coname + "查看了您" + resume.name + "的简历，快去看看该企业有没有适合您的职位吧！";
                                //myAckBody
                                var myAckBody_data = new
                                {
                                    title = title,
                                    content = content,
                                    tag = ((int)cl_SendMessage.SmsNoticeType.简历信息).ToString(),
                                    relId = item.cuid.ToString(),
                                    type = ((int)cl_SendMessage.pushType.messageType).ToString()
                                };

                                //目标账号
                                List<string> accounts = new List<string>();
                                accounts.Add(item.uid.ToString());

                                string tPushData = Newtonsoft.Json.JsonConvert.SerializeObject(myAckBody_data);
                                var androidMessage = new Tengxun.TPNS.AndroidMessage();
                                androidMessage.xmChId = "notice";
                                androidMessage.hwChId = "push";
                                androidMessage.hwImportance = 2;
                                androidMessage.oppoChId = "push";
                                androidMessage.vivoChId = "1";
                                var action = new Tengxun.TPNS.AndroidMessage.Action();
                                action.actionType = 3;
                                // The same JSON payload is URL-encoded into the Android intent's
                                // param value. It is also sent unencoded as the iOS custom field.
                                action.intent = "app://push.example/msg_handle?param=" + HttpUtility.UrlEncode(tPushData);
                                androidMessage.action = action;

                                var iosMessage = new Tengxun.TPNS.iOSMessage();
                                iosMessage.custom = Newtonsoft.Json.JsonConvert.SerializeObject(myAckBody_data);
                                var message = new Tengxun.TPNS.Message();
                                message.title = title;
                                message.content = content;
                                message.threadId = "企业查看简历_" + ((int)cl_SendMessage.SmsNoticeType.简历信息).ToString();
                                message.threadSumText = "企业查看简历";
                                message.android = androidMessage;
                                message.ios = iosMessage;
                                message.showType = 1;
                                CToolLog.WriteLog("【retCode】开始走推送4");
                                var pushAccountRequest = Tengxun.TPNS.TPNs.NewRequest(Tengxun.TPNS.With.AudienceType("account"),
                                    Tengxun.TPNS.With.MessageType(ActionName.messageType.message.ToString()), Tengxun.TPNS.With.Title(title),
                                    Tengxun.TPNS.With.Content(content), Tengxun.TPNS.With.AccountList(accounts),
                                    Tengxun.TPNS.With.Environment("product"), Tengxun.TPNS.With.Message(message));

                                // The one request, built for an account audience in the product
                                // environment, is pushed twice: first with the Android
                                // credentials, then with the iOS ones. Each return code is logged.
                                Tengxun.TPNS.Response response = new Tengxun.TPNS.Stub(TpnsAndroidAccessId, TpnsAndroidSecretKey, TpnsServerHost).Push(pushAccountRequest);
                                CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Android推送：retCode=" + response.retCode + "，errMsg=" + response.errMsg);
                                Tengxun.TPNS.Response iosResponse = new Tengxun.TPNS.Stub(TpnsIosAccessId, TpnsIosSecretKey, TpnsServerHost).Push(pushAccountRequest);
                                CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Ios推送：retCode=" + iosResponse.retCode + "，errMsg=" + iosResponse.errMsg);
                                // A return code of 0 from either channel is enough to save the
                                // send record. The record uses the same type, notice type, company
                                // and user as the count check above.
                                if (response.retCode == 0 || iosResponse.retCode == 0)
                                {
                                    smsDal.SaveSmsRecord((int)cl_SendMessage.messageType.interview, (int)cl_SendMessage.SmsNoticeType.查看简历, item.cuid, item.uid, ip, "", "", content, item.wstype);
                                }
                            }
                            catch (Exception ex)
                            {
                                dataHandler.CatchResult(MethodBase.GetCurrentMethod().Name, ex.ToString());
                            }
                        }
                    });
                    t.Start();
                }
            }
            // Success carries the resume whether or not a notice or push happened.
            VResumeReault r = new VResumeReault();
            r.status = Status.Success.GetHashCode();
            r.msg = "ok";
            r.data = resume;
            return Json(r);
        }
    }
}
