/*
 * Handles job applications over Web API: submitting one, submitting in batches, deleting, paged
 * lists, detail views, state updates and resume-download quota checks. Most actions pass the
 * request body to the shared LsfJobApplyBll instance and return its result as JSON. The two
 * single-submission actions check the request themselves in a fixed order: input, account ban,
 * daily cap, then resume existence and name. Only then do they insert and write an activity log.
 * V2 also records a phone-exchange notice and pushes a chat notification to the applicant through
 * TPNS on a background task. Replies use Model.Result, with status 10001 for success and 3000x
 * codes for each failure.
 */
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Reflection;
using System.Threading.Tasks;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using Model = JDZJModel;
using BLL = JDZJBLL;
using DAL = JDZJDAL;
using LsfComm;
using System.Configuration;
using Newtonsoft.Json;
using Tengxun.TPNS;

namespace WebApi.Controllers
{
    /// <summary>
    /// The controller is hidden from API description output. Every action below is POST-only and
    /// carries the login-token filter.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class JobApplyController : ApiController
    {
        /// <summary>
        /// Business-layer object used by every action of this controller instance.
        /// </summary>
        private readonly BLL.LsfJobApplyBll bllApply = new BLL.LsfJobApplyBll();

        /// <summary>
        /// Android and iOS pushes each use their own access id and secret key pair, both sent to
        /// the same TPNS API host.
        /// </summary>
        private const uint TpnsAndroidAccessId = 0u;
        private const string TpnsAndroidSecretKey = "YOUR_TPNS_ANDROID_SECRET_KEY";
        private const uint TpnsIosAccessId = 0u;
        private const string TpnsIosSecretKey = "YOUR_TPNS_IOS_SECRET_KEY";
        private const string TpnsApiHost = "api.tpns.sh.tencent.com";

        /// <summary>
        /// 添加投递
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult AddJobApply([FromBody]Model.ParaJobApply item)
        {
            // A missing or unparsable body binds to null and is answered with 30001 before any
            // database work.
            if (item == null)
            {
                return Json(new Model.Result { status = 30001, msg = "无传入参数" });
            }
            // All five ids must be positive, so resid 0 fails here with the same 30001 status as a
            // null body. ly, wstype, tjUid and siteid are not checked.
            if ((item.uid <= 0) || (item.cuid <= 0) || (item.relid <= 0) || (item.resid <= 0 || item.type <= 0))
            {
                return Json(new Model.Result { status = 30001, msg = "参数有误" });
            }

            var dalUser = new DAL.LsfUser();
            // Any nonzero deny-login state counts as banned. This check runs before the quota
            // check, so a banned user's request is never counted.
            if (dalUser.GetDenyloginState(item.uid) != 0)
            {
                return Json(new Model.Result { status = 30007, msg = "您的账号已被禁用，请联系客服处理" });
            }

            //限制每天主动投递的最大公司数量
            int maxToudiCountOfDay = dataConversion.FormateInt(ConfigurationManager.AppSettings["maxToudiCountOfDay"].ToString(), 0);
            // The cap comes from the maxToudiCountOfDay app setting, with 0 as the fallback when
            // parsing fails. With a cap of 20, a user who already has 20 today gets 30008 and one
            // with 19 goes on. A cap of 0 turns every request away.
            int toudiCountOfToday = bllApply.GetTodayZhudongToudiCount(item.uid);
            if (toudiCountOfToday >= maxToudiCountOfDay)
            {
                return Json(new Model.Result { status = 30008, msg = $"您今日最多可投递{maxToudiCountOfDay}家公司，若要继续投递，请明日再来" });
            }

            BLL.LsfResumeBll bllRes = new BLL.LsfResumeBll();
            // The resume is fetched with both the user id and the resume id.
            Model.lsfVResume resume = bllRes.GetSelect(item.uid, item.resid);
            if (resume == null)
            {
                return Json(new Model.Result { status = 30004, msg = "简历不存在" });
            }
            // A resume without a name is rejected, because the name is written into the activity
            // log after the insert.
            if (string.IsNullOrEmpty(resume.name))
            {
                return Json(new Model.Result { status = 30002, msg = "简历信息不完善" });//请补充姓名字段
            }

            string msg;
            // A positive R means the insert succeeded. On failure, the out message is appended to
            // the 30003 reply.
            int R = bllApply.Insert(item.uid, item.cuid, item.relid, item.resid, item.type, item.ly, item.wstype, item.tjUid, out msg);//投递
            if (R <= 0)
            {
                return Json(new Model.Result { status = 30003, msg = "投递失败:" + msg });
            }
            //投递日志
            BLL.YxlLogBll bllYxlLog = new BLL.YxlLogBll();
            Model.yxlLog yxlModel = new Model.yxlLog();
            // The company's account id is looked up from cuid for the log record.
            int comAccountId = new DAL.LsfCompany().GetCompanyAccountID(item.cuid);
            // Log type 4 is what both submission actions write for a successful application.
            yxlModel.logType = 4;
            yxlModel.logLaiyuan = item.siteid;
            yxlModel.logUid = item.uid;
            yxlModel.logUid2 = item.cuid;
            yxlModel.logName = resume.name;
            yxlModel.logComId = comAccountId;
            yxlModel.logResId = item.resid;
            yxlModel.logRelId = item.relid;
            // The client IP is read from the current HTTP request.
            yxlModel.logIp = HttpContext.Current.Request.UserHostAddress;
            bllYxlLog.AddLog(yxlModel);
            // On success, the insert result R goes back to the client as the msg text.
            return Json(new Model.Result { status = 10001, msg = R.ToString() });
        }

        /// <summary>
        /// 添加投递v2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult AddJobApplyV2([FromBody] Model.ParaJobApply item)
        {
            if (item == null)
            {
                return Json(new Model.Result { status = 30001, msg = "无传入参数" });
            }
            if ((item.uid <= 0) || (item.cuid <= 0) || (item.relid <= 0) || (item.resid <= 0 || item.type <= 0))
            {
                return Json(new Model.Result { status = 30001, msg = "参数有误" });
            }

            var dalUser = new DAL.LsfUser();
            if (dalUser.GetDenyloginState(item.uid) != 0)
            {
                return Json(new Model.Result { status = 30007, msg = "您的账号已被禁用，请联系客服处理" });
            }

            //限制每天主动投递的最大公司数量
            int maxToudiCountOfDay = dataConversion.FormateInt(ConfigurationManager.AppSettings["maxToudiCountOfDay"].ToString(), 0);
            int toudiCountOfToday = bllApply.GetTodayZhudongToudiCount(item.uid);
            if (toudiCountOfToday >= maxToudiCountOfDay)
            {
                return Json(new Model.Result { status = 30008, msg = $"您今日最多可投递{maxToudiCountOfDay}家公司，若要继续投递，请明日再来" });
            }

            BLL.LsfResumeBll bllRes = new BLL.LsfResumeBll();
            Model.lsfVResume resume = bllRes.GetSelect(item.uid, item.resid);
            if (resume == null)
            {
                return Json(new Model.Result { status = 30004, msg = "简历不存在" });
            }
            if (string.IsNullOrEmpty(resume.name))
            {
                return Json(new Model.Result { status = 30002, msg = "简历信息不完善" });
            }
            // These data objects are created up front because both branches, and the background
            // push task, use them.
            var dal = new DAL.LsfJobApply();
            var dalNotice = new DAL.LsfNotice();
            var bllJhMo = new BLL.LsfJhMobileWeixin();
            var noticeModel = new Model.lsfNotice();
            var modelMobile = new Model.lsfJhMobileWeixin();
            DAL.LsfSmsRecord smsDal = new DAL.LsfSmsRecord();
            DAL.YbhConversation conDal = new DAL.YbhConversation();
            DAL.YbhUserBasicInfo ubDal = new DAL.YbhUserBasicInfo();

            string msg_title = "";
            string msg_content = "";
            int ncID = 0;
            // The IP is captured here on the request thread. HttpContext.Current is not available
            // on the thread-pool thread that later runs the push task.
            string ip = HttpContext.Current.Request.UserHostAddress;

            // After the validation above, both ids are positive, so the conversation id is always
            // looked up.
            if (item.uid > 0 && item.cuid > 0)
            {
                noticeModel.ncID = dalNotice.GetCID(item.uid, item.cuid);
            }

            // When GetTop1Id returns a positive value, this branch writes no application and no
            // log. The method then ends at the final return with msg "0". Otherwise the else
            // branch inserts the application first.
            if (dal.GetTop1Id(0, item.relid, item.uid) > 0)
            {
                noticeModel.content = "同意交换手机号码";
                noticeModel.lx = 0;
                noticeModel.look = 0;
                // The notice date is stored as a formatted local-time string, not as a DateTime.
                noticeModel.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                noticeModel.index = 0;
                noticeModel.isHuiHua = 1;
                noticeModel.type = 15;
                noticeModel.uid = item.uid;
                noticeModel.cuid = item.cuid;
                noticeModel.relid = item.relid;
                noticeModel.resid = item.resid;
                modelMobile.uid = item.uid;
                modelMobile.cuid = item.cuid;
                modelMobile.relid = item.relid;
                modelMobile.resid = item.resid;
                modelMobile.jsState = 2;
                // Insert returns the new mobile-exchange record id, which is kept in otherid. The
                // notice is stored only when that id is positive, so every stored notice points to
                // an existing exchange record.
                noticeModel.otherid = bllJhMo.Insert(modelMobile); //审核通过后回复手机号请求
                if (noticeModel.otherid > 0)
                {
                    dalNotice.Insert(noticeModel);
                }

                // The push work is built as an unstarted Task and started below, so the HTTP reply
                // does not wait on TPNS. Nothing awaits the task, so its own try/catch is the only
                // place push errors surface.
                var task = new Task(() =>
                   {
                       try
                       {
                           // uid was checked positive earlier, so this block always runs. It reads
                           // ncID, msg_title and msg_content, which the lambda shares with the
                           // enclosing method.
                           if (item.uid > 0)
                           {
                               // The company user's real name is used as the sender name, falling
                               // back to the plain user name when the real name is empty.
                               string uname = ubDal.GetUserRealName(item.cuid);
                               if (string.IsNullOrEmpty(uname))
                               {
                                   uname = ubDal.GetUserName(item.cuid);
                               }
                               // lx was set to 0 above, so the (uid, cuid) argument order is used.
                               // The other order would apply to a notice from the opposite side.
                               if (noticeModel.lx == 0)
                               {
                                    ncID = conDal.GetCID(item.uid, item.cuid);
                               }
                               else
                               {
                                    ncID = conDal.GetCID(item.cuid, item.uid);
                               }
                               msg_title = "您有新的聊天，请及时查看！";
                               // The text is sender name, colon, notice content. For example, a
                               // name "abc" gives "abc:" followed by the notice text.
                               msg_content = uname + ":" + noticeModel.content;
                               List<string> toUIDS = new List<string>();
                               // The only recipient is the applicant, addressed by account id as a
                               // string.
                               toUIDS.Add(item.uid.ToString());
                               // Every field in this payload is a string. The payload is
                               // URL-encoded into the Android deep-link intent so that the app
                               // receives it as the param query value.
                               string json = JsonConvert.SerializeObject(new { title = msg_title, content = msg_content, ncID = ncID.ToString(), uid = item.uid.ToString(), uLx = noticeModel.lx.ToString(), relid = item.relid.ToString(), resid = item.resid.ToString(), cuid = item.cuid.ToString(), noticeType = "200" });
                               //信鸽Android推送
                               AndroidMessage xgAndroidMessage = new AndroidMessage();
                               // These are per-vendor channel settings that the Android message
                               // carries to each vendor's push service.
                               xgAndroidMessage.xmChId = "notice";//小米渠道消息通道
                               xgAndroidMessage.hwChId = "push";//华为渠道消息类型
                               xgAndroidMessage.hwImportance = 2;//华为渠道消息优先级
                               xgAndroidMessage.oppoChId = "push";//OPPO渠道消息类型
                               xgAndroidMessage.vivoChId = "1"; //VIVO
                               // actionType 3 makes the notification open the intent URI below
                               // instead of a default activity.
                               xgAndroidMessage.action = new AndroidMessage.Action { actionType = 3, intent = "belronex://com.belronex.push/msg_handle?param=" + HttpUtility.UrlEncode(json) };

                               //信鸽IOS推送
                               iOSMessage xgIosMessage = new iOSMessage();
                               // The iOS custom payload carries the same fields, but ncID, uid,
                               // uLx and noticeType are numbers here rather than strings.
                               xgIosMessage.custom = JsonConvert.SerializeObject(new { ncID = ncID, uid = item.uid, uLx = noticeModel.lx, relid = item.relid.ToString(), resid = item.resid.ToString(), cuid = item.cuid.ToString(), noticeType = 200 });

                               Message xgMessage = new Message();
                               xgMessage.title = msg_title;
                               xgMessage.content = msg_content;
                               // The thread id and summary text group these chat notifications
                               // together on the device.
                               xgMessage.threadId = "聊天消息_200";
                               xgMessage.threadSumText = "聊天消息";
                               xgMessage.android = xgAndroidMessage;
                               xgMessage.ios = xgIosMessage;
                               xgMessage.showType = 1;
                               CToolLog.WriteLog("【retCode】开始走推送4");
                               // The request targets accounts in the production environment, sends
                               // a notification-type message, and wraps the message built above.
                               Request xgReq = TPNs.NewRequest(
                               With.AudienceType("account"),
                               With.MessageType("notify"),
                               With.Title(msg_title),
                               With.Content(msg_content),
                               With.AccountList(toUIDS),
                               With.Environment("product"),
                               With.Message(xgMessage)
                               );
                               //安卓
                               Stub stubAndroid = new Stub(TpnsAndroidAccessId, TpnsAndroidSecretKey, TpnsApiHost);
                               // The same request object is sent through each app's stub with that
                               // app's credentials. Each result is logged separately.
                               Response xgResponseAndroid = stubAndroid.Push(xgReq);
                               CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Android推送：retCode=" + xgResponseAndroid.retCode + "，errMsg=" + xgResponseAndroid.errMsg);
                               //苹果
                               Stub stubIos = new Stub(TpnsIosAccessId, TpnsIosSecretKey, TpnsApiHost);
                               Response xgResponseIos = stubIos.Push(xgReq);
                               CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Ios推送：retCode=" + xgResponseIos.retCode + "，errMsg=" + xgResponseIos.errMsg);
                               // The SMS record is saved once if either platform returned retCode
                               // 0. When both fail, no record is written.
                               if (xgResponseAndroid.retCode == 0 || xgResponseIos.retCode == 0)
                               {
                                   // The record stores the fixed values 3 and 200, the company and
                                   // user ids, the IP captured earlier, and the pushed content.
                                   smsDal.SaveSmsRecord(3, 200, item.cuid, item.uid, ip, "", "", msg_content, item.wstype);
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           // Exceptions are logged and not rethrown, so a push failure never
                           // affects the reply already sent.
                           CToolLog.WriteLog("投递推送失败：" + ex.ToString());
                       }
                   });
                // The task runs on the thread pool while the action returns.
                task.Start();
            }
            else
            {
                string msg;
                // This branch inserts the application exactly as AddJobApply does. A failed insert
                // returns 30003 before any notice, log or push is created.
                int R = bllApply.Insert(item.uid, item.cuid, item.relid, item.resid, item.type, item.ly, item.wstype, item.tjUid, out msg);//投递
                if (R <= 0)
                {
                    return Json(new Model.Result { status = 30003, msg = "投递失败:" + msg });
                }
                //投递日志
                BLL.YxlLogBll bllYxlLog = new BLL.YxlLogBll();
                // The activity log matches AddJobApply, with log type 4 and the resume name.
                Model.yxlLog yxlModel = new Model.yxlLog();
                int comAccountId = new DAL.LsfCompany().GetCompanyAccountID(item.cuid);
                yxlModel.logType = 4;
                yxlModel.logLaiyuan = item.siteid;
                yxlModel.logUid = item.uid;
                yxlModel.logUid2 = item.cuid;
                yxlModel.logName = resume.name;
                yxlModel.logComId = comAccountId;
                yxlModel.logResId = item.resid;
                yxlModel.logRelId = item.relid;
                yxlModel.logIp = HttpContext.Current.Request.UserHostAddress;
                bllYxlLog.AddLog(yxlModel);

                // The notice, exchange record and push below match the other branch, but here they
                // run only after a successful insert.
                noticeModel.content = "同意交换手机号码";
                noticeModel.lx = 0;
                noticeModel.look = 0;
                noticeModel.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                noticeModel.index = 0;
                noticeModel.isHuiHua = 1;
                noticeModel.type = 15;
                noticeModel.uid = item.uid;
                noticeModel.cuid = item.cuid;
                noticeModel.relid = item.relid;
                noticeModel.resid = item.resid;
                modelMobile.uid = item.uid;
                modelMobile.cuid = item.cuid;
                modelMobile.relid = item.relid;
                modelMobile.resid = item.resid;
                modelMobile.jsState = 2;
                noticeModel.otherid = bllJhMo.Insert(modelMobile); //审核通过后回复手机号请求
                if (noticeModel.otherid > 0)
                {
                    dalNotice.Insert(noticeModel);
                }

                // This push task is the same as in the other branch, including the shared locals
                // and the retCode check before saving the SMS record.
                var task = new Task(() =>
                   {
                       try
                       {
                           if (item.uid > 0)
                           {
                               string uname = ubDal.GetUserRealName(item.cuid);
                               if (string.IsNullOrEmpty(uname))
                               {
                                   uname = ubDal.GetUserName(item.cuid);
                               }
                               if (noticeModel.lx == 0)
                               {
                                   ncID = conDal.GetCID(item.uid, item.cuid);
                               }
                               else
                               {
                                   ncID = conDal.GetCID(item.cuid, item.uid);
                               }
                               msg_title = "您有新的聊天，请及时查看！";
                               msg_content = uname + ":" + noticeModel.content;
                               List<string> toUIDS = new List<string>();
                               toUIDS.Add(item.uid.ToString());
                               string json = JsonConvert.SerializeObject(new { title = msg_title, content = msg_content, ncID = ncID.ToString(), uid = item.uid.ToString(), uLx = noticeModel.lx.ToString(), relid = item.relid.ToString(), resid = item.resid.ToString(), cuid = item.cuid.ToString(), noticeType = "200" });
                               //信鸽Android推送
                               AndroidMessage xgAndroidMessage = new AndroidMessage();
                               xgAndroidMessage.xmChId = "notice";//小米渠道消息通道
                               xgAndroidMessage.hwChId = "push";//华为渠道消息类型
                               xgAndroidMessage.hwImportance = 2;//华为渠道消息优先级
                               xgAndroidMessage.oppoChId = "push";//OPPO渠道消息类型
                               xgAndroidMessage.vivoChId = "1"; //VIVO
                               xgAndroidMessage.action = new AndroidMessage.Action { actionType = 3, intent = "belronex://com.belronex.push/msg_handle?param=" + HttpUtility.UrlEncode(json) };

                               //信鸽IOS推送
                               iOSMessage xgIosMessage = new iOSMessage();
                               xgIosMessage.custom = JsonConvert.SerializeObject(new { ncID = ncID, uid = item.uid, uLx = noticeModel.lx, relid = item.relid.ToString(), resid = item.resid.ToString(), cuid = item.cuid.ToString(), noticeType = 200 });

                               Message xgMessage = new Message();
                               xgMessage.title = msg_title;
                               xgMessage.content = msg_content;
                               xgMessage.threadId = "聊天消息_200";
                               xgMessage.threadSumText = "聊天消息";
                               xgMessage.android = xgAndroidMessage;
                               xgMessage.ios = xgIosMessage;
                               xgMessage.showType = 1;
                               CToolLog.WriteLog("【retCode】开始走推送4");
                               Request xgReq = TPNs.NewRequest(
                               With.AudienceType("account"),
                               With.MessageType("notify"),
                               With.Title(msg_title),
                               With.Content(msg_content),
                               With.AccountList(toUIDS),
                               With.Environment("product"),
                               With.Message(xgMessage)
                               );
                               //安卓
                               Stub stubAndroid = new Stub(TpnsAndroidAccessId, TpnsAndroidSecretKey, TpnsApiHost);
                               Response xgResponseAndroid = stubAndroid.Push(xgReq);
                               CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Android推送：retCode=" + xgResponseAndroid.retCode + "，errMsg=" + xgResponseAndroid.errMsg);
                               //苹果
                               Stub stubIos = new Stub(TpnsIosAccessId, TpnsIosSecretKey, TpnsApiHost);
                               Response xgResponseIos = stubIos.Push(xgReq);
                               CToolLog.WriteLog(MethodBase.GetCurrentMethod().Name + "-Ios推送：retCode=" + xgResponseIos.retCode + "，errMsg=" + xgResponseIos.errMsg);
                               if (xgResponseAndroid.retCode == 0 || xgResponseIos.retCode == 0)
                               {
                                   smsDal.SaveSmsRecord(3, 200, item.cuid, item.uid, ip, "", "", msg_content, item.wstype);
                               }
                           }
                       }
                       catch (Exception ex)
                       {
                           CToolLog.WriteLog("投递推送失败：" + ex.ToString());
                       }
                   });
                task.Start();

                // The application id R is returned without waiting for the push task.
                return Json(new Model.Result { status = 10001, msg = R.ToString() });
            }
            // Only the branch that skips the insert reaches this return, and it reports success
            // with msg "0".
            return Json(new Model.Result { status = 10001, msg = "0" });
        }

        /// <summary>
        /// 批量添加投递
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult AddJobApplyMore([FromBody]Model.ParaEncrypt item)
        {
            // The whole encrypted body goes to the business layer, which decides both validation
            // and the shape of the result.
            var r = bllApply.AddJobApplyMore(item);
            return Json(r);
        }

        /// <summary>
        /// 批量添加投递v2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult AddJobApplyMoreV2([FromBody] Model.ParaEncrypt item)
        {
            // The V2 batch submission likewise passes the encrypted body through and returns the
            // business result unchanged.
            var r = bllApply.AddJobApplyMoreV2(item);
            return Json(r);
        }

        /// <summary>
        /// 删除投递
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult DelJobApply([FromBody]Model.ParaJobApply item)
        {
            // The caller must send a user id and a non-blank comma-separated id list. Anything
            // else gets 30001.
            if (item == null || item.uid <= 0 || string.IsNullOrEmpty(item.ids?.Trim()))
            {
                return Json(new Model.Result { status = 30001, msg = "参数有误" });
            }

            // Each piece is parsed with fallback 0, and only positive ids are kept. For example,
            // "5,abc,0,7" becomes ",5,7".
            string[] ids = item.ids.Split(new char[] { ',' });
            string idStr = "";
            for (int i = 0; i < ids.Length; i++)
            {
                int id = dataConversion.FormateInt(ids[i], 0);
                if (id > 0)
                {
                    idStr += "," + id.ToString();
                }
            }
            // If no piece parsed to a positive id, the request is rejected like a missing list.
            if (string.IsNullOrEmpty(idStr))
            {
                return Json(new Model.Result { status = 30001, msg = "参数有误" });
            }
            // The leading comma added by the loop is dropped, so "5,7" is what reaches Delete.
            item.ids = idStr.Substring(1);

            // The delete is scoped to item.uid. A non-positive count, such as when none of the ids
            // match, is reported as 30002.
            int R = bllApply.Delete(item.uid, item.ids);
            if (R <= 0)
            {
                return Json(new Model.Result { status = 30002, msg = "删除失败" });
            }

            return Json(new Model.Result { status = 10001, msg = "删除成功" });
        }

        /// <summary>
        /// 投递列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyByPage([FromBody]Model.lsfJobApply item)
        {           
            // The paged query is built entirely from the bound model, and the business result is
            // returned as-is.
            Model.ResumeResult2 res = bllApply.GetListByPage(item);

            return Json(res);
        }

        /// <summary>
        /// 投递列表v2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyByPageV2([FromBody] Model.ParaEncrypt item)
        {
            // The V2 list takes the encrypted body instead of a plain model.
            var res = bllApply.GetListByPageV2(item);
            return Json(res);
        }

        /// <summary>
        /// 投递详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyInfo([FromBody]Model.lsfJobApply item)
        {
            // The detail lookup is delegated, and the business layer decides what a missing
            // application returns.
            var res = bllApply.GetJobApplyInfo(item);
            return Json(res);
        }

        /// <summary>
        /// 修改投递状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult UpdateJobApplyState([FromBody]Model.lsfJobApply item)
        {
            // The state change and its result codes are produced by the business layer.
            var res = bllApply.UpdateJobApplyState(item);
            return Json(res);
        }

        /// <summary>
        /// 下载查看简历，获取剩余次数或积分数
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetDownloadResumeTimesOrIntegral([FromBody]Model.lsfJobApply item)
        {
            // Remaining download times or points are computed by the business layer.
            var res = bllApply.GetDownloadResumeTimesOrIntegral(item);
            return Json(res);
        }

        /// <summary>
        /// 下载查看简历，获取剩余次数或积分数V2
        /// 步骤如下：
        /// 1、购买的价格大于0，取出当前可兑换套餐，并且是周期内的数据
        /// 2、答案：如果取出可兑换套餐=0，返回可兑换套餐
        /// 3、否则取出周期内的可兑换和扣除的记录数
        /// 3、如果可兑换数-扣除记录数大于0，返回可兑换套餐，否则返回积分余额
        /// 4、购买的价格=0，取出可用VIP
        /// 5、答案 如果VIP存在，返回VIP
        /// 6、否则返回积分余额
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetDownloadResumeTimesOrIntegralV2([FromBody] Model.lsfJobApply item)
        {
            // The V2 quota check follows the steps in the summary above inside the business layer.
            var res = bllApply.GetDownloadResumeTimesOrIntegralV2(item);
            return Json(res);
        }

        /// <summary>
        /// 下载查看简历（有次数/积分时才调）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult AddDownloadResume([FromBody] Model.lsfJobApply item)
        {
            // This action deducts for a download, so callers are expected to check the quota
            // first.
            var res = bllApply.AddDownloadResume(item);
            return Json(res);
        }

			/// <summary>
			/// 下载查看简历V2
			/// 1、查找该用户当前有效并且是最优先的记录 
			/// 2、如果记录的剩余时间大于或等于招聘员下载的时间，就扣除2元，否则扣除1元
			/// 3、如果积分余额大于0，那么扣除积分，否则扣除记录
			/// </summary>
			/// <param name="item"></param>
			/// <returns></returns>
			[HttpPost]
			[LsfAuthHelp.LoginAuthToken]
			public IHttpActionResult AddDownloadResumeV2([FromBody] Model.lsfJobApply item)
			{
				// The V2 download deduction runs entirely inside the business layer.
				var res = bllApply.AddDownloadResumeV2(item);
				return Json(res);
			}

        /// <summary>
        /// RPO获取职位信息列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyJobListByPageOfRpo([FromBody] Model.ParaEncrypt item)
        {
            // The RPO job list is paged by the business layer from the encrypted body.
            var res = bllApply.GetJobApplyJobListByPageOfRpo(item);
            return Json(res);
        }

        /// <summary>
        /// RPO职位管理查看投递详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyInfoOfRpo([FromBody] Model.ParaEncrypt item)
        {
            // RPO application details are resolved from the encrypted body by the business layer.
            var res = bllApply.GetJobApplyInfoOfRpo(item);
            return Json(res);
        }

        /// <summary>
        /// 总投递数量（教育局端）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LsfAuthHelp.LoginAuthToken]
        public IHttpActionResult GetJobApplyCount1([FromBody] Model.ParaEncrypt item)
        {
            // The company id comes from the caller's login token.
            var modelToken = LsfAuthHelp.GenerateToken.GetTokenModel("");
            int cuid = modelToken.id;
            int r = bllApply.GetJobApplyCount1(cuid);
            // The total count is returned as a string in msg under status 10001.
            return Json(new Model.Result { status = 10001, msg = r.ToString() });
        }

    }
}
