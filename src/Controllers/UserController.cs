/*
 * Exposes the account endpoints of a Web API: password, phone-code and scan logins, registration
 * by name or by mobile, SMS and email verification, password changes, mobile binding, and a long
 * tail of pass-through queries. Login and registration actions check the body in a fixed order.
 * Most failures return a Result with their own 3xxxx status, and success returns 10001. A
 * successful login or registration creates any missing per-type records (personal basic info for
 * type 0, company and VIP info for company types), may write a login log, may post a sync message
 * for type 1 users, and calls the RegFenpei web service when company info is newly created. Every
 * token issued goes through GenerateToken.GetToken and is stored with UpdateToken unless the
 * Request-Origin header carries one specific value. SMS codes saved by the SendPhoneCode* actions
 * are checked by LoginByPhone and BindPhoneByEdit, which accept the record from GetMaxRecord only
 * if it is unused and under five minutes old.
 */
using System;
using System.Globalization;
using System.Net.Http;
using System.Net.Http.Headers;
using System.Text;
using System.Text.RegularExpressions;
using System.Web;
using System.Web.Http;
using System.Web.Script.Serialization;
using JDZJBLL;
using JDZJDAL;
using JALLARAModel;
using WebApi.belronexWebService;
using ZenlerixAuthHelp;
using ZenlerixComm;
using LitJson;
using System.Net.Mail;
using System.Configuration;
using Aop.Api.Util;
using System.Security.Cryptography;
using Tengxun.TPNS;

namespace WebApi.Controllers
{
    /// <summary>
    /// The attribute sits on the controller, so the hiding covers every action below, not just one.
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]//设置没有出现在WebApi帮助界面上


    public class UserController : ApiController
    {
        /// <summary>
        /// One business object per controller instance, shared by the login, registration and
        /// binding actions; its UpdateToken is where issued tokens are persisted.
        /// </summary>
        private readonly ZenlerixUserBll userBll = new ZenlerixUserBll();
        /// <summary>
        /// Holds the SMS records: GetMaxRecord feeds the code checks, and UpdateRecordIsuse is
        /// called after a phone registration or a mobile password reset.
        /// </summary>
        private readonly ZenlerixSmsRecordBll smsBll = new ZenlerixSmsRecordBll();

        /// <summary>
        /// Serves the Xsp app actions and SendResetPwdEmailOfXsp; its methods return finished
        /// result objects that are wrapped in Json unchanged.
        /// </summary>
        private readonly YbhUserBll bll = new YbhUserBll();




        /// <summary>
        /// Re-issues a token for the caller after the LoginAuthToken filter has run; the posted
        /// body plays no part in the result.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetToken([FromBody] zenlerixUser item)
        {
            DateTime dTime;
            // Overwrites the bound parameter, so only the id and uname of the model GetTokenModel
            // returns reach the new token.
            item = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            // The third argument is fixed at 0 here, whereas UserLogin passes the account's
            // denyloginState; the out value dTime is never read.
            string token = ZenlerixAuthHelp.GenerateToken.GetToken(item.id, item.uname, 0, out dTime, 43200);
            var headers = HttpContext.Current.Request.Headers;
            var requestOriginObj = headers["Request-Origin"];
            // The token is stored with UpdateToken for every caller except one whose
            // Request-Origin header equals that exact string; that caller still receives the
            // token, but it is not saved.
            if (requestOriginObj == null || requestOriginObj.ToString() != "JRZPXSP")
            {
                userBll.UpdateToken(item.id, token);
            }

            // The token travels in msg here, not in a token field as in the login actions that
            // return UserList.
            return Json(new Result { status = 10001, msg = token });
        }

        /// <summary>
        /// 用户登录
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserLogin([FromBody] ParaUser item)
        {
            // Checks stop at the first failure, in this order: empty name 30001, empty password
            // 30002, unknown user 30003, wrong password 30004, then the two ban checks, both
            // 30005.
            if (string.IsNullOrEmpty(item.uname))
            {
                return Json(new Result { status = 30001, msg = "用户名为空" });
            }
            // Name and password arrive URL-encoded and are decoded with Server.UrlDecode before
            // use, so a '+' in the raw value becomes a space.
            string uname = HttpContext.Current.Server.UrlDecode(item.uname);
            if (string.IsNullOrEmpty(item.upwd))
            {
                return Json(new Result { status = 30002, msg = "密码为空" });
            }
            string pwd = HttpContext.Current.Server.UrlDecode(item.upwd);

            // The lookup uses the decoded user name; null means no such account.
            var dt = userBll.GetSelect(uname);
            if (dt == null)
            {
                return Json(new Result { status = 30003, msg = "用户不存在" });
            }
            // The decoded password is compared to the stored upwd by plain string equality, so
            // case and every character must match.
            if (pwd != dt.upwd)
            {
                return Json(new Result { status = 30004, msg = "密码错误" });
            }
            // denylogin holds a date until which login is blocked; DateTime.Parse throws if it is
            // empty or unparsable. This check runs only after the password matched, so a blocked
            // user with a wrong password gets 30004. Example: a denylogin of tomorrow refuses
            // today's login.
            if (DateTime.Now.Ticks < DateTime.Parse(dt.denylogin.ToString()).Ticks)
            {
                return Json(new Result { status = 30005, msg = "该用户禁止登录，请联系客服处理" });
            }

            // A separate non-zero state disables the account whatever the date; both blocks answer
            // 30005 and differ only in the message.
            if (dt.denyloginState != 0)
            {
                return Json(new Result { status = 30005, msg = "对不起，您的账号已被禁用，请联系客服处理" });
            }
            // From here the login is accepted, and the login info is updated before any
            // provisioning step runs.
            userBll.UpdateLoginInfo(dt.id);
            //发送信息，触发同步返联盟_友品汇总执行
            if (dt.type == 1)
            {
                //判断一下是不是纯企业
                ZenlerixUser userDal = new ZenlerixUser();
                // The company is loaded before the user-type check, so it is fetched even when no
                // sync message is posted.
                var comModel = new ZenlerixCompanyBll().GetCompany(dt.id);
                // The sync post goes out only when GetUserTypeById returns 1; dt.type of 1 alone
                // is not enough.
                if (userDal.GetUserTypeById(dt.id) == 1)
                {
                    String url = ConfigurationManager.AppSettings["YpHuiZongUrl"];
                    // keyid is Encrypt1 of '2|<id>|<current time>', so it differs on each call;
                    // the same 2 is sent as lanmu.
                    string jiami = ZenlerixComm.Value.Encrypt1("2|" + dt.id + "|" + DateTime.Now);
                    // The form body is built by plain concatenation of company fields and the
                    // current time, with laiyuan taken from the posted siteid.
                    string canshu = "lanmu=2&glid=" + dt.id + "&coname=" + comModel.name + "&lxr=" + comModel.lxr + "&mobile=" + comModel.phone + "&laiyuan=" + item.siteid + "&isvip=" + comModel.isvip + "&vipenddate=" + comModel.vipenddate + "&logindate=" + DateTime.Now + "&status=" + comModel.state + "&keyid=" + jiami;
                    YpHuiZongBll.PostSMS(url, canshu);
                }
            }

            // Types 1 and 3 get company provisioning, a type-100 log entry and the login integral.
            // Type 0 is handled in the block below. Any other type gets none of these.
            if (dt.type == 1 || dt.type == 3)
            {
                ZenlerixCompanyBll comBll = new ZenlerixCompanyBll();
                // A result of 0 or less means no company record yet. It is created on this login,
                // and RegFenpei is called only when AddCompanyAccountBasicInfo returns more than
                // 0.
                if (comBll.CheckCompanyAccountBasicInfo(dt.id) <= 0)
                {
                    //没有开通成功，还未开通
                    if (comBll.AddCompanyAccountBasicInfo(dt.id) > 0)
                    {
                        belronexWebServiceSoapClient webService = new belronexWebServiceSoapClient();
                        webService.RegFenpei(dt.id);
                    }
                }
                ZenlerixUserVipBll userVipBll = new ZenlerixUserVipBll();
                // VIP info follows the same check-then-add pattern: it is created once and left
                // alone on later logins.
                if (userVipBll.CheckedVIPInfo(dt.id) <= 0)
                {
                    userVipBll.AddVIPInfo(dt.id);
                }

                //记录登录日志                 
                YxlLogBll logBll = new YxlLogBll();
                yxlLog log = new yxlLog();
                // Inside this branch the condition always holds, so every type 1 or 3 login is
                // logged as 100.
                if (dt.type == 1 || dt.type == 3) log.logType = 100;
                log.logLaiyuan = item.siteid;
                log.logUid = dt.id;
                // Falls back to the mobile when the account has no user name.
                log.logName = string.IsNullOrEmpty(dt.uname) ? dt.mobile : dt.uname;
                // UserHostAddress is the address that reached the server, which can be a proxy
                // rather than the client.
                log.logIp = HttpContext.Current.Request.UserHostAddress;
                logBll.AddLog(log);

                //添加登录积分
                AddLoginIntegral(dt.id);
            }

            // Created outside the type checks because the avatar lookup further down needs it for
            // every type.
            ZenlerixUserBasicInfoBll ubbll = new ZenlerixUserBasicInfoBll();
            if (dt.type == 0)
            {
                // Personal users get their basic-info record the first time a login finds it
                // missing.
                if (ubbll.CheckPersonalAccountBasicInfo(dt.id) <= 0)
                {
                    //没有开通成功，还未开通
                    ubbll.AddPersonalAccountBasicInfo(dt.id);
                }
                //记录登录日志                 
                YxlLogBll logBll = new YxlLogBll();
                yxlLog log = new yxlLog();
                // Personal logins are logged as type 1; company types are logged as 100.
                log.logType = 1;
                log.logLaiyuan = item.siteid;
                log.logUid = dt.id;
                log.logName = string.IsNullOrEmpty(dt.uname) ? dt.mobile : dt.uname;
                log.logIp = HttpContext.Current.Request.UserHostAddress;
                logBll.AddLog(log);
                // Only personal logins refresh the resume through RefreshResume1 on this path.
                new ZenlerixResume().RefreshResume1(dt.id);
            }



            // dt is returned to the client as data, so the password and the ban date are blanked
            // before it is serialized.
            dt.upwd = "";
            dt.denylogin = "";

            // Display name and photo come from this reader; if it returns several rows, each
            // overwrites the last, and the final row's values are returned.
            var dr = ubbll.GetSelectOfGetDanweiNewsListByPage(dt.id);
            if (dr != null && dr.HasRows)
            {
                while (dr.Read())
                {
                    //用户名称
                    dt.ubName2 = dr["ub_Name2"].ToString();
                    //图片
                    dt.photo = dr["ub_photo"].ToString();
                    // An empty display name gets the fixed fallback text and an empty photo gets a
                    // default image; a stored photo path is prefixed with the image host to form
                    // an absolute address.
                    if (string.IsNullOrEmpty(dt.ubName2))
                    {
                        dt.ubName2 = "游客";
                    }
                    if (string.IsNullOrEmpty(dt.photo))
                    {
                        dt.photo = "https://img.recruit.example/images_server/comm/noPic120.png";
                    }
                    else
                    {
                        dt.photo = "https://img.recruit.example/" + dt.photo;
                    }
                }
            }
            // The null-conditional close covers the case where no reader came back at all.
            dr?.Close();

            //生成token
            string token = ZenlerixAuthHelp.GenerateToken.GetToken(dt.id, uname, dt.denyloginState, out DateTime dTime, 43200);
            var headers = HttpContext.Current.Request.Headers;
            var requestOriginObj = headers["Request-Origin"];
            if (requestOriginObj == null || requestOriginObj.ToString() != "JRZPXSP")
            {
                userBll.UpdateToken(dt.id, token);
            }

            // UserList carries the token in its own field beside the stripped user model.
            var model = new UserList { status = 10001, msg = "ok", token = token, data = dt };
            return Json(model);
        }

        /// <summary>
        /// 手机登录
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserLoginByPhone([FromBody] ParaUser item)
        {
            // Shares LoginByPhone with the Xsp variant and differs only in the SMS template for
            // new accounts; the words PhoneNumber and Password in it are replaced later.
            return LoginByPhone(item, "您已成功注册启明人才网（www.recruit.example），手机号码：PhoneNumber，密码：Password，启明人才会员注册服务短信。【启明人才】");
        }

        /// <summary>
        /// 手机登录 - 视频招聘APP
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserLoginByPhoneOfXsp([FromBody] ParaUser item)
        {
            // Same flow as UserLoginByPhone, with a template that carries the app's own signature.
            return LoginByPhone(item, "您已成功注册视频招聘App，手机号码：PhoneNumber，密码：Password，视频招聘会员注册服务短信。【视频招聘】");
        }
        /// <summary>
        /// Checks an SMS code, then creates an account for an unknown mobile or logs an existing
        /// one in. Both paths end with the same avatar lookup and token-storing rule as UserLogin.
        /// The whole body sits in one try block, so any exception becomes a 39999 result whose msg
        /// holds the exception text.
        /// </summary>
        private IHttpActionResult LoginByPhone(ParaUser item, string text)
        {
            DateTime dTime;
            try
            {
                if (string.IsNullOrEmpty(item.mobile))
                {
                    return Json(new Result { status = 30001, msg = "手机号码为空" });
                }
                // Format is checked with dataValidate.IsMobilePhoneNumber, while the registration
                // and code-sending actions use RegexMethod.IsValidataPhone.
                if (!ZenlerixComm.dataValidate.IsMobilePhoneNumber(item.mobile))
                {
                    return Json(new Result { status = 30002, msg = "手机号码格式错误" });
                }
                if (string.IsNullOrEmpty(item.smsCode))
                {
                    return Json(new Result { status = 30003, msg = "短信验证码为空" });
                }
                // No reader, or a reader with no rows, means no code was ever recorded for this
                // mobile, giving 30004.
                var sdr = smsBll.GetMaxRecord(item.mobile);
                if (sdr == null || !sdr.HasRows)
                {
                    sdr?.Close();
                    return Json(new Result { status = 30004, msg = "您还没有获取验证码" });
                }
                // Every row read must pass both checks; a failing row closes the reader and
                // returns at once.
                while (sdr.Read())
                {
                    // A missing or unparsable isuse becomes -1 and so counts as already used.
                    int isuse = ZenlerixComm.dataConversion.FormateInt(sdr["sms_isuse"], -1);
                    DateTime dateTime = Convert.ToDateTime(sdr["sms_Date"]);
                    string code = sdr["sms_Code"].ToString();
                    // A code is valid for 5 minutes from sms_Date. Example: a code sent at 10:00
                    // is accepted at 10:04 and rejected as expired at 10:06.
                    if (isuse != 0 || dateTime.AddMinutes(5) < DateTime.Now)
                    {
                        sdr.Close();
                        return Json(new Result { status = 30005, msg = "短信验证码已过期，请重新获取" });
                    }
                    // Both sides are lowered, so the comparison ignores case, although the codes
                    // generated here are digits only.
                    if (code.ToLower() != item.smsCode.ToLower())
                    {
                        sdr.Close();
                        return Json(new Result { status = 30006, msg = "验证码错误" });
                    }
                }
                // The reader is closed before any other database call below.
                sdr.Close();

                // A null result sends the request down the registration path; otherwise it falls
                // through to a direct login.
                var dt = userBll.GetSelectByMobile(item.mobile);
                if (dt == null)
                {
                    //手机不存在时去注册
                    int type = ZenlerixComm.dataConversion.FormateInt(item.type, 0);
                    // The new account gets a random 6-digit password; only its GetMd5(...,16) form
                    // is passed to AddMobileRegistInfo, and the plain value goes to the user in
                    // the SMS.
                    string pwd = ZenlerixComm.dataHandler.RndNum(6);
                    string uPwd = ZenlerixComm.Value.GetMd5(pwd, 16);
                    // The posted wstype is converted with a default of 0; a returned id of 0 or
                    // less means the insert failed and leads to 30007.
                    int userId = userBll.AddMobileRegistInfo(item.mobile, uPwd, type, HttpContext.Current.Request.UserHostAddress, false, ZenlerixComm.Value.FormateInt(item.wstype, 0));
                    if (userId > 0)
                    {
                        //发送短信
                        string context = text.Replace("PhoneNumber", item.mobile).Replace("Password", pwd);
                        ZenlerixComm.SmsSend.SendMessage(item.mobile, context);
                        smsBll.UpdateRecordIsuse(item.mobile);
                        ZenlerixUserBasicInfoBll ubbllreg = new ZenlerixUserBasicInfoBll();
                        // Any non-zero type counts as a company here: company info, the RegFenpei
                        // call when that info is created, and VIP info.
                        if (type == 0)
                        {
                            ubbllreg.AddPersonalAccountBasicInfo(userId);
                        }
                        else
                        {
                            //企业用户，添加企业开通信息+添加vip信息
                            if (new ZenlerixCompanyBll().AddCompanyAccountBasicInfo(userId) > 0)
                            {
                                belronexWebServiceSoapClient webService = new belronexWebServiceSoapClient();
                                webService.RegFenpei(userId);
                            }
                            new ZenlerixUserVipBll().AddVIPInfo(userId);
                        }

                        //如果是企业端触发返联盟_友品汇总
                        if (type == 1)
                        {
                            // GetStatus7's value is shifted up by one for the sync message: -1
                            // becomes 0, 0 becomes 1, 1 becomes 2, 2 becomes 3, and any other
                            // value is sent unchanged. The chain must stay else-if; separate ifs
                            // would cascade and turn -1 into 3.
                            int status = new ZenlerixBusinessLicense().GetStatus7(userId);
                            if (status == -1)
                                status = 0;
                            else if (status == 0)
                                status = 1;
                            else if (status == 1)
                                status = 2;
                            else if (status == 2)
                                status = 3;
                            //判断一下是不是纯企业
                            ZenlerixUser userDal = new ZenlerixUser();
                            // As on login, the post is sent only when GetUserTypeById returns 1;
                            // here it carries regdate and the shifted status instead of company
                            // details.
                            if (userDal.GetUserTypeById(userId) == 1)
                            {
                                String url = ConfigurationManager.AppSettings["YpHuiZongUrl"];
                                var jiami = ZenlerixComm.Value.Encrypt1("2|" + userId + "|" + DateTime.Now);
                                var mobile = item.mobile;
                                var canshu = "lanmu=2&glid=" + userId + "&mobile=" + mobile + "&regdate=" + DateTime.Now + "&laiyuan=" + item.wstype + "&status=" + status + "&keyid=" + jiami;
                                YpHuiZongBll.PostSMS(url, canshu);
                            }
                        }

                        //组装一个返回对象
                        zenlerixUser dtreg = new zenlerixUser();
                        dtreg.id = userId;
                        dtreg.mobile = item.mobile;
                        dtreg.type = item.type;
                        dtreg.type2 = 1;//新注册用户 展示去设置与编辑

                        var drreg = ubbllreg.GetSelectOfGetDanweiNewsListByPage(userId);
                        if (drreg != null && drreg.HasRows)
                        {
                            while (drreg.Read())
                            {
                                //用户名称
                                dtreg.ubName2 = drreg["ub_Name2"].ToString();
                                //图片
                                dtreg.photo = drreg["ub_photo"].ToString();
                                if (string.IsNullOrEmpty(dtreg.ubName2))
                                {
                                    dtreg.ubName2 = "游客";
                                }
                                if (string.IsNullOrEmpty(dtreg.photo))
                                {
                                    dtreg.photo = "https://img.recruit.example/images_server/comm/noPic120.png";
                                }
                                else
                                {
                                    dtreg.photo = "https://img.recruit.example/" + dtreg.photo;
                                }
                            }
                        }
                        drreg?.Close();
                        //生成token
                        var tokenreg = ZenlerixAuthHelp.GenerateToken.GetToken(userId, item.mobile, 0, out dTime, 43200);
                        var headersreg = HttpContext.Current.Request.Headers;
                        var requestOriginObjreg = headersreg["Request-Origin"];
                        if (requestOriginObjreg == null || requestOriginObjreg.ToString() != "JRZPXSP")
                        {
                            userBll.UpdateToken(userId, tokenreg);
                        }
                        var modelreg = new UserList { status = 10001, msg = "ok", token = tokenreg, data = dtreg };
                        return Json(modelreg);
                    }
                    // Reached only when AddMobileRegistInfo returned 0 or less.
                    return Json(new Result { status = 30007, msg = "注册失败，请联系客服处理" });
                }

                //存在时直接登录                               
                if (DateTime.Now.Ticks < DateTime.Parse(dt.denylogin.ToString()).Ticks)
                {
                    return Json(new Result { status = 30008, msg = "该用户禁止登录，请联系客服处理" });
                }

                if (dt.denyloginState != 0)
                {
                    return Json(new Result { status = 30008, msg = "对不起，您的账号已被禁用，请联系客服处理" });
                }

                // An existing account reaches this point only after passing the dated ban and the
                // disable flag, as in UserLogin but with 30008 for both. Login info and the resume
                // are then refreshed for every type.
                userBll.UpdateLoginInfo(dt.id);
                new ZenlerixResume().RefreshResume1(dt.id);

                YxlLogBll logBll = new YxlLogBll();
                yxlLog log = new yxlLog();
                // Every existing account is logged on this path, as 100 for types 1 and 3 and as 1
                // otherwise; UserLogin logs only types 0, 1 and 3.
                if (dt.type == 1 || dt.type == 3)
                    log.logType = 100;
                else
                    log.logType = 1;
                log.logLaiyuan = item.siteid;
                log.logUid = dt.id;
                log.logName = string.IsNullOrEmpty(dt.uname) ? dt.mobile : dt.uname;
                log.logIp = HttpContext.Current.Request.UserHostAddress;
                logBll.AddLog(log);

                // On this path company provisioning and the login integral run for type 1 only,
                // while UserLogin also covers type 3.
                if (dt.type == 1)
                {
                    //判断一下是不是纯企业
                    ZenlerixUser userDal = new ZenlerixUser();
                    var company = new ZenlerixCompanyBll().GetCompany(dt.id);
                    if (userDal.GetUserTypeById(dt.id) == 1)
                    {
                        String url = ConfigurationManager.AppSettings["YpHuiZongUrl"];
                        string jiami = ZenlerixComm.Value.Encrypt1("2|" + dt.id + "|" + DateTime.Now);
                        string canshu = "lanmu=2&glid=" + dt.id + "&coname=" + company.name + "&lxr=" + company.lxr + "&mobile=" + company.phone + "&laiyuan=" + item.siteid + "&isvip=" + company.isvip + "&vipenddate=" + company.vipenddate + "&logindate=" + DateTime.Now + "&status=" + company.state + "&keyid=" + jiami;
                        YpHuiZongBll.PostSMS(url, canshu);
                    }

                    ZenlerixCompanyBll comBll = new ZenlerixCompanyBll();
                    if (comBll.CheckCompanyAccountBasicInfo(dt.id) <= 0)
                    {
                        //没有开通成功，还未开通
                        if (comBll.AddCompanyAccountBasicInfo(dt.id) > 0)
                        {
                            belronexWebServiceSoapClient webService = new belronexWebServiceSoapClient();
                            webService.RegFenpei(dt.id);
                        }
                    }
                    ZenlerixUserVipBll userVipBll = new ZenlerixUserVipBll();
                    if (userVipBll.CheckedVIPInfo(dt.id) <= 0)
                    {
                        userVipBll.AddVIPInfo(dt.id);
                    }

                    //添加登录积分
                    AddLoginIntegral(dt.id);
                }

                ZenlerixUserBasicInfoBll ubbll = new ZenlerixUserBasicInfoBll();
                // Personal basic info is created only if missing, as on password login.
                if (dt.type == 0)
                {
                    if (ubbll.CheckPersonalAccountBasicInfo(dt.id) <= 0)
                    {
                        //没有开通成功，还未开通
                        ubbll.AddPersonalAccountBasicInfo(dt.id);
                    }
                }

                dt.upwd = "";
                dt.denylogin = "";
                dt.type2 = 0;//老用户也直接去主页

                // Same avatar lookup as UserLogin: the last row wins, and empty values get the
                // fallback name and default photo.
                var dr = ubbll.GetSelectOfGetDanweiNewsListByPage(dt.id);
                if (dr != null && dr.HasRows)
                {
                    while (dr.Read())
                    {
                        //用户名称
                        dt.ubName2 = dr["ub_Name2"].ToString();
                        //图片
                        dt.photo = dr["ub_photo"].ToString();
                        if (string.IsNullOrEmpty(dt.ubName2))
                        {
                            dt.ubName2 = "游客";
                        }
                        if (string.IsNullOrEmpty(dt.photo))
                        {
                            dt.photo = "https://img.recruit.example/images_server/comm/noPic120.png";
                        }
                        else
                        {
                            dt.photo = "https://img.recruit.example/" + dt.photo;
                        }
                    }
                }
                dr?.Close();
                //生成token
                string token = ZenlerixAuthHelp.GenerateToken.GetToken(dt.id, item.mobile, 0, out dTime, 43200);
                var headers = HttpContext.Current.Request.Headers;
                var requestOriginObj = headers["Request-Origin"];
                if (requestOriginObj == null || requestOriginObj.ToString() != "JRZPXSP")
                {
                    userBll.UpdateToken(dt.id, token);
                }
                var model = new UserList { status = 10001, msg = "ok", token = token, data = dt };
                return Json(model);
            }
            catch (Exception ex)
            {
                // Catches everything from the try block, including parse failures on denylogin or
                // sms_Date.
                return Json(new Result { status = 39999, msg = "LoginByPhone出现异常：" + ex.ToString() });
            }
        }

        /// <summary>
        /// Awards the login bonus only when bll.Exist finds no integral record for the user. It
        /// then adds 5 through AddCompanyVIPIntegral and inserts a record of the award. Both login
        /// paths call it only after the account has passed its ban checks.
        /// </summary>
        public void AddLoginIntegral(int uid)
        {
            // This local bll hides the controller's bll field inside the method.
            ZenlerixIntegralRecordBll bll = new ZenlerixIntegralRecordBll();
            //默认五分
            if (!bll.Exist(uid))
            {
                new ZenlerixUserVipBll().AddCompanyVIPIntegral(uid, 5);
                zenlerixIntegralRecord model = new zenlerixIntegralRecord();
                model.user_id = uid;
                model.status = 1;
                model.rec_Des = "登录";
                // The record's amount comes from the loginIntegral app setting, with 2 given to
                // FormateInt as the fallback; it is set apart from the 5 added above.
                model.rec_Integral = ZenlerixComm.Value.FormateInt(ConfigurationManager.AppSettings["loginIntegral"], 2);
                // The date is stored as text in a sortable 24-hour layout.
                model.rec_Date = System.DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
                bll.Insert(model);
            }
        }

        /// <summary>
        /// 扫码登录
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserLoginByScan([FromBody] ParaScan item)
        {
            // Channel and content are both required (30001 and 30002) before anything is pushed to
            // the URL read from the app settings below.
            if (string.IsNullOrEmpty(item.channel))
            {
                return Json(new Result { status = 30001, msg = "参数有误，请联系客服处理" });
            }
            if (string.IsNullOrEmpty(item.content))
            {
                return Json(new Result { status = 30002, msg = "参数有误，请联系客服处理" });
            }
            JavaScriptSerializer js = new JavaScriptSerializer();
            string url = ConfigurationManager.AppSettings["GoEasyUrl"];
            string postDataStr = "";
            // The body is a JSON object with appkey, channel and content fields, built by
            // JavaScriptSerializer.
            postDataStr = js.Serialize(new { appkey = "YOUR_GOEASY_APPKEY", channel = item.channel, content = item.content });
            int format = 1;
            string BodyText = "utf-8";
            string jsonBase64 = "";
            // format 1, the 'utf-8' text and an empty jsonBase64 are handed to SmsSend.PostSMS; an
            // empty reply is treated as a failed push.
            string str = SmsSend.PostSMS(url, postDataStr, format, BodyText, jsonBase64);
            if (string.IsNullOrEmpty(str))
            {
                return Json(new Result { status = 30003, msg = "消息推送失败，请联系客服处理" });
            }
            // The reply is parsed with LitJson. Its code becomes status (0 if unparsable) and its
            // content becomes msg, so the caller sees the remote code rather than 10001.
            JsonData jd = JsonMapper.ToObject(str);
            var model = new UserList
            {
                status = ZenlerixComm.dataConversion.FormateInt(jd["code"], 0),
                msg = jd["content"].ToString()
            };
            return Json(model);
        }

        /// <summary>
        /// Registers an account by user name, email and password. The name must be present, 6 to 20
        /// characters after decoding, not all digits, free of '@' and not taken. The email must be
        /// present, well formed and not taken. The password must be present, 6 to 20 characters and
        /// not all digits. On success the new id is returned as text in msg with 10001.
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserReg([FromBody] ParaUser item)
        {
            if (string.IsNullOrEmpty(item.uname))
            {
                return Json(new Result { status = 30001, msg = "用户名不能为空" });
            }
            string uname = HttpContext.Current.Server.UrlDecode(item.uname);
            // Length counts characters of the decoded name, so 'abcde' fails with 30002 and
            // 'abcdef' passes.
            if (uname.Length < 6 || uname.Length > 20)
            {
                return Json(new Result { status = 30002, msg = "用户名长度是6-20位" });
            }
            // Rejects names that ValueIsNumber accepts and any name containing '@'.
            if (ZenlerixComm.Value.ValueIsNumber(uname) || uname.IndexOf("@", StringComparison.Ordinal) >= 0)
            {
                return Json(new Result { status = 30003, msg = "用户名不能是纯数字或者包含“@”字符" });
            }
            if (userBll.GetHaveUserName(uname) > 0)
            {
                return Json(new Result { status = 30004, msg = "用户名已存在" });
            }
            if (string.IsNullOrEmpty(item.email))
            {
                return Json(new Result { status = 30005, msg = "邮箱不能为空" });
            }
            string email = HttpContext.Current.Server.UrlDecode(item.email);
            if (!Regex.IsMatch(email, @"^[A-Za-z0-9](([_\.\-]?[a-zA-Z0-9]+)*)@([A-Za-z0-9]+)(([\.\-]?[a-zA-Z0-9]+)*)\.([A-Za-z]{2,})$", RegexOptions.IgnoreCase))
            {
                return Json(new Result { status = 30006, msg = "邮箱格式不正确" });
            }
            if (userBll.GetHaveUserEmail(email) > 0)
            {
                return Json(new Result { status = 30007, msg = "邮箱已存在" });
            }
            if (string.IsNullOrEmpty(item.upwd))
            {
                return Json(new Result { status = 30008, msg = "密码为空" });
            }
            string pwd = HttpContext.Current.Server.UrlDecode(item.upwd);
            // Password rules mirror the name rules apart from the '@' test; failures use 30010 and
            // 30011 because 30009 is the registration failure code.
            if (pwd.Length < 6 || pwd.Length > 20)
            {
                return Json(new Result { status = 30010, msg = "密码长度是6-20位" });
            }
            if (ZenlerixComm.Value.ValueIsNumber(pwd))
            {
                return Json(new Result { status = 30011, msg = "密码不能是纯数字" });
            }

            // type goes through to AddRegistInfo and defaults to 0 when missing or unparsable.
            int type = ZenlerixComm.dataConversion.FormateInt(item.type, 0);
            int result = userBll.AddRegistInfo(uname, pwd, type, email, HttpContext.Current.Request.UserHostAddress, false);
            if (result > 0)
            {
                ZenlerixUserBasicInfoBll ubbll = new ZenlerixUserBasicInfoBll();
                // Personal basic info is created for the new id, whatever type was given.
                ubbll.AddPersonalAccountBasicInfo(result);
                return Json(new Result { status = 10001, msg = result.ToString() });
            }
            return Json(new Result { status = 30009, msg = "注册失败，请联系客服处理" });
        }

        /// <summary>
        /// 手机用户注册
        /// </summary>
        [HttpPost]
        public IHttpActionResult UserMobileReg([FromBody] ParaUser item)
        {
            // Registers by mobile and password. The mobile is checked with IsValidataPhone and
            // must not be taken yet; the password follows UserReg's length and digit rules. On
            // success it provisions records as LoginByPhone does for a new mobile and returns the
            // id in msg plus a token.
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            string mobile = HttpContext.Current.Server.UrlDecode(item.mobile);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            if (userBll.GetHaveUserMobile(mobile) > 0)
            {
                return Json(new Result { status = 30003, msg = "手机号码已存在" });
            }
            if (string.IsNullOrEmpty(item.upwd))
            {
                return Json(new Result { status = 30004, msg = "密码为空" });
            }
            string pwd = HttpContext.Current.Server.UrlDecode(item.upwd);
            if (pwd.Length < 6 || pwd.Length > 20)
            {
                return Json(new Result { status = 30006, msg = "密码长度是6-20位" });
            }
            if (ZenlerixComm.Value.ValueIsNumber(pwd))
            {
                return Json(new Result { status = 30007, msg = "密码不能是纯数字" });
            }

            int type = ZenlerixComm.dataConversion.FormateInt(item.type, 0);
            // wstype defaults to 0. It is stored with the account and sent as laiyuan in the type
            // 1 sync message.
            int wstype = ZenlerixComm.dataConversion.FormateInt(item.wstype, 0);
            int result = userBll.AddMobileRegistInfo(mobile, pwd, type, HttpContext.Current.Request.UserHostAddress, false, wstype);
            if (result > 0)
            {
                ZenlerixUserBasicInfoBll ubbll = new ZenlerixUserBasicInfoBll();
                if (type == 0)
                {
                    ubbll.AddPersonalAccountBasicInfo(result);
                }
                else
                {
                    //企业用户，添加企业开通信息+添加vip信息
                    if (new ZenlerixCompanyBll().AddCompanyAccountBasicInfo(result) > 0)
                    {
                        belronexWebServiceSoapClient webService = new belronexWebServiceSoapClient();
                        webService.RegFenpei(result);
                    }
                    new ZenlerixUserVipBll().AddVIPInfo(result);
                }

                //如果是企业端触发返联盟_友品汇总
                if (type == 1)
                {
                    // Same status shift as in LoginByPhone: -1, 0, 1 and 2 become 0, 1, 2 and 3,
                    // and other values pass unchanged.
                    int status = new ZenlerixBusinessLicense().GetStatus7(result);
                    if (status == -1)
                        status = 0;
                    else if (status == 0)
                        status = 1;
                    else if (status == 1)
                        status = 2;
                    else if (status == 2)
                        status = 3;
                    //判断一下是不是纯企业
                    ZenlerixUser userDal = new ZenlerixUser();
                    if (userDal.GetUserTypeById(result) == 1)
                    {
                        String url = ConfigurationManager.AppSettings["YpHuiZongUrl"];
                        var jiami = ZenlerixComm.Value.Encrypt1("2|" + result + "|" + DateTime.Now);
                        var canshu = "lanmu=2&glid=" + result + "&mobile=" + mobile + "&regdate=" + DateTime.Now + "&laiyuan=" + wstype + "&status=" + status + "&keyid=" + jiami;
                        YpHuiZongBll.PostSMS(url, canshu);
                    }
                }

                //生成token
                DateTime dTime;
                // The mobile serves as the token's user name.
                var token = ZenlerixAuthHelp.GenerateToken.GetToken(result, mobile, 0, out dTime, 43200);
                var headers = HttpContext.Current.Request.Headers;
                var requestOriginObj = headers["Request-Origin"];
                if (requestOriginObj == null || requestOriginObj.ToString() != "JRZPXSP")
                {
                    userBll.UpdateToken(result, token);
                }

                // This Result carries the token in its token field, while GetToken puts it in msg.
                return Json(new Result { status = 10001, msg = result.ToString(), token = token });
            }
            return Json(new Result { status = 30005, msg = "注册失败，请联系客服处理" });
        }

        /// <summary>
        /// 手机用户是否存在
        /// </summary>
        [HttpPost]
        public IHttpActionResult ExistUserMobile([FromBody] ParaUser item)
        {
            // Both lookup outcomes are normal answers: 10001 means the mobile is registered and
            // 10002 means it is free; 30001 and 30002 are the only errors.
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            string mobile = HttpContext.Current.Server.UrlDecode(item.mobile);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            if (userBll.GetHaveUserMobile(mobile) > 0)
            {
                return Json(new Result { status = 10001, msg = "手机号码已存在" });
            }
            return Json(new Result { status = 10002, msg = "手机号码不存在" });
        }

        /// <summary>
        /// Returns a value from 0 to maxValue-1 by reading four bytes from a cryptographic
        /// generator as an unsigned int and taking the remainder. Example: bytes giving 4294967295
        /// with maxValue 10 yield 5. A maxValue of 0 divides by zero. A new generator is created
        /// and disposed on every call.
        /// </summary>
        private static int SecureNext(int maxValue)
        {
            byte[] buffer = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(buffer);
            }
            return (int)(BitConverter.ToUInt32(buffer, 0) % (uint)maxValue);
        }

        /// <summary>
        /// 获取短信验证码
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendPhoneCodeWithHex([FromBody] ParaMobile item)
        {
            //type 0 前台登陆、1 APP手机修改、 2忘记密码	、3 手机注册
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            // The mobile field carries a hex-encoded '<mobile>|<type>' pair. ByteToHexToString
            // decodes it, and anything other than exactly two parts after splitting on '|' answers
            // 31001.
            var sendResult = ZenlerixComm.Value.ByteToHexToString(item.mobile).Split('|');
            if (sendResult.Length != 2)
            {
                return Json(new Result { status = 31001, msg = "参数有误" });
            }
            string mobile = sendResult[0];
            // The second part must be an integer, or Convert.ToInt32 throws; it is the type saved
            // with the SMS record, following the type list in the comment above.
            int itemtype = Convert.ToInt32(sendResult[1]);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            //发送短信
            //随机一个6位验证码
            string funPar = "";
            // Six draws from the ten-digit string, each digit equally likely per draw, give a code
            // such as '048213'; leading zeros survive because the code is built as a string.
            for (int i = 0; i < 6; i++)
            {
                funPar += "1234567890"[SecureNext("1234567890".Length)];
            }
            string sendM = "验证码为" + funPar + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【启明人才】";
            if (sendM == "")
            {
                return Json(new Result { status = 30003, msg = "发送内容不能为空" });
            }
            //ip地址
            string emIP = HttpContext.Current.Request.UserHostAddress;
            //短信记录
            ZenlerixSmsRecordBll lbll = new ZenlerixSmsRecordBll();
            //判断一下该ip是否可以用
            if (!lbll.IsCanSend(emIP, mobile))
            {
                // IsCanSend decides using both the caller's address and the mobile; a refusal
                // answers 30004 before any SMS is attempted.
                return Json(new Result { status = 30004, msg = "已超过今日发送次数限制" });
            }
            // GetNum splits the raw send result into a result number and GetCh into its text; only
            // the number '0' counts as sent.
            var lsb = ZenlerixComm.SmsSend.SendMessage(mobile, sendM);
            string lsfn = ZenlerixComm.SmsSend.GetNum(lsb);
            string lsfh = ZenlerixComm.SmsSend.GetCh(lsb);
            if (lsfn == "0")//成功
            {
                // Only a successful send is saved, with its code and type; this is the record the
                // code checks in LoginByPhone and BindPhoneByEdit later read through GetMaxRecord.
                lbll.SaveSmsRecord(1, 1, 0, 0, HttpContext.Current.Request.UserHostAddress, mobile, funPar, sendM, itemtype);
                return Json(new Result { status = 10001, msg = "短信发送成功" });
            }
            else
            {
                // On failure the client gets the sender's '<number>|<text>' in msg under 30005,
                // and no record is saved, so no code becomes valid.
                string strContent = lsfn + "|" + lsfh;
                return Json(new Result { status = 30005, msg = strContent });//失败请去http://www.51welink.com查找结果码对应的含义
            }
        }

        /// <summary>
        /// 获取短信验证码KeyIv
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendPhoneCodeWithKeyIv([FromBody] ParaMobile item)
        {
            //type 0 前台登陆、1 APP手机修改、 2忘记密码	、3 手机注册
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            // Same flow as SendPhoneCodeWithHex, except that AESOperator decrypts the pair and the
            // plain item.type first decides whether the mobile must already exist.
            var sendResult = ZenlerixComm.AESOperator.Decrypt(item.mobile).Split('|');
            if (sendResult.Length != 2)
            {
                return Json(new Result { status = 31001, msg = "参数有误" });
            }
            string mobile = sendResult[0];
            int itemtype = Convert.ToInt32(sendResult[1]);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            // item.type 1 skips the existence check, 2 requires the mobile to be registered, and 3
            // and 5 require it not to be; any other value skips the check. The saved record keeps
            // the type from the decrypted pair, which need not match item.type.
            if (item.type == 1)
            {
            }
            else if (item.type == 2)
            {
                if (userBll.GetHaveUserMobile(mobile) <= 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码不存在" });
                }
            }
            else if (item.type == 3)
            {
                if (userBll.GetHaveUserMobile(mobile) > 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码已存在" });
                }
            }
            else if (item.type == 5)
            {
                if (userBll.GetHaveUserMobile(mobile) > 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码已存在" });
                }
            }
            //发送短信
            //随机一个6位验证码
            string funPar = "";
            for (int i = 0; i < 6; i++)
            {
                funPar += "1234567890"[SecureNext("1234567890".Length)];
            }
            string sendM = "验证码为" + funPar + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【启明人才】";
            if (sendM == "")
            {
                return Json(new Result { status = 30003, msg = "发送内容不能为空" });
            }
            //ip地址
            string emIP = HttpContext.Current.Request.UserHostAddress;
            //短信记录
            ZenlerixSmsRecordBll lbll = new ZenlerixSmsRecordBll();
            //判断一下该ip是否可以用
            if (!lbll.IsCanSend(emIP, mobile))
            {
                return Json(new Result { status = 30004, msg = "已超过今日发送次数限制" });
            }
            var lsb = ZenlerixComm.SmsSend.SendMessage(mobile, sendM);
            string lsfn = ZenlerixComm.SmsSend.GetNum(lsb);
            string lsfh = ZenlerixComm.SmsSend.GetCh(lsb);
            if (lsfn == "0")//成功
            {
                lbll.SaveSmsRecord(1, 1, 0, 0, HttpContext.Current.Request.UserHostAddress, mobile, funPar, sendM, itemtype);
                return Json(new Result { status = 10001, msg = "短信发送成功" });
            }
            else
            {
                string strContent = lsfn + "|" + lsfh;
                return Json(new Result { status = 30005, msg = strContent });//失败请去http://www.51welink.com查找结果码对应的含义
            }
        }

        /// <summary>
        /// 获取短信验证码KeyIv
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendPhoneCodeWithKeyIvOfByj([FromBody] ParaMobile item)
        {
            //type 0 前台登陆、1 APP手机修改、 2忘记密码	、3 手机注册
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            var sendResult = ZenlerixComm.AESOperator.Decrypt(item.mobile).Split('|');
            if (sendResult.Length != 2)
            {
                return Json(new Result { status = 31001, msg = "参数有误" });
            }
            string mobile = sendResult[0];
            int itemtype = Convert.ToInt32(sendResult[1]);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            // Unlike SendPhoneCodeWithKeyIv there is no type 5 branch here, so type 5 sends
            // without an existence check.
            if (item.type == 1)
            {
            }
            else if (item.type == 2)
            {
                if (userBll.GetHaveUserMobile(mobile) <= 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码不存在" });
                }
            }
            else if (item.type == 3)
            {
                if (userBll.GetHaveUserMobile(mobile) > 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码已存在" });
                }
            }
            //发送短信
            //随机一个6位验证码
            string funPar = "";
            for (int i = 0; i < 6; i++)
            {
                funPar += "1234567890"[SecureNext("1234567890".Length)];
            }
            // Only the signature in the text differs from SendPhoneCodeWithKeyIv's message.
            string sendM = "验证码为" + funPar + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【毕业季】";
            if (sendM == "")
            {
                return Json(new Result { status = 30003, msg = "发送内容不能为空" });
            }
            //ip地址
            string emIP = HttpContext.Current.Request.UserHostAddress;
            //短信记录
            ZenlerixSmsRecordBll lbll = new ZenlerixSmsRecordBll();
            //判断一下该ip是否可以用
            if (!lbll.IsCanSend(emIP, mobile))
            {
                return Json(new Result { status = 30004, msg = "已超过今日发送次数限制" });
            }
            var lsb = ZenlerixComm.SmsSend.SendMessage(mobile, sendM);
            string lsfn = ZenlerixComm.SmsSend.GetNum(lsb);
            string lsfh = ZenlerixComm.SmsSend.GetCh(lsb);
            if (lsfn == "0")//成功
            {
                lbll.SaveSmsRecord(1, 1, 0, 0, HttpContext.Current.Request.UserHostAddress, mobile, funPar, sendM, itemtype);
                return Json(new Result { status = 10001, msg = "短信发送成功" });
            }
            else
            {
                string strContent = lsfn + "|" + lsfh;
                return Json(new Result { status = 30005, msg = strContent });//失败请去http://www.51welink.com查找结果码对应的含义
            }
        }

        /// <summary>
        /// 获取短信验证码KeyIv
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendPhoneCodeWithKeyIvOfXyh([FromBody] ParaMobile item)
        {
            //type 0 前台登陆、1 APP手机修改、 2忘记密码	、3 手机注册
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30001, msg = "手机号码为空" });
            }
            var sendResult = ZenlerixComm.AESOperator.Decrypt(item.mobile).Split('|');
            if (sendResult.Length != 2)
            {
                return Json(new Result { status = 31001, msg = "参数有误" });
            }
            string mobile = sendResult[0];
            int itemtype = Convert.ToInt32(sendResult[1]);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码格式错误" });
            }
            // Same checks as the Byj variant: only types 2 and 3 test the mobile.
            if (item.type == 1)
            {
            }
            else if (item.type == 2)
            {
                if (userBll.GetHaveUserMobile(mobile) <= 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码不存在" });
                }
            }
            else if (item.type == 3)
            {
                if (userBll.GetHaveUserMobile(mobile) > 0)
                {
                    return Json(new Result { status = 30007, msg = "手机号码已存在" });
                }
            }
            //发送短信
            //随机一个6位验证码
            string funPar = "";
            for (int i = 0; i < 6; i++)
            {
                funPar += "1234567890"[SecureNext("1234567890".Length)];
            }
            // Same message with this variant's own signature.
            string sendM = "验证码为" + funPar + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【校友会】";
            if (sendM == "")
            {
                return Json(new Result { status = 30003, msg = "发送内容不能为空" });
            }
            //ip地址
            string emIP = HttpContext.Current.Request.UserHostAddress;
            //短信记录
            ZenlerixSmsRecordBll lbll = new ZenlerixSmsRecordBll();
            //判断一下该ip是否可以用
            if (!lbll.IsCanSend(emIP, mobile))
            {
                return Json(new Result { status = 30004, msg = "已超过今日发送次数限制" });
            }
            var lsb = ZenlerixComm.SmsSend.SendMessage(mobile, sendM);
            string lsfn = ZenlerixComm.SmsSend.GetNum(lsb);
            string lsfh = ZenlerixComm.SmsSend.GetCh(lsb);
            if (lsfn == "0")//成功
            {
                lbll.SaveSmsRecord(1, 1, 0, 0, HttpContext.Current.Request.UserHostAddress, mobile, funPar, sendM, itemtype);
                return Json(new Result { status = 10001, msg = "短信发送成功" });
            }
            else
            {
                string strContent = lsfn + "|" + lsfh;
                return Json(new Result { status = 30005, msg = strContent });//失败请去http://www.51welink.com查找结果码对应的含义
            }
        }

        /// <summary>
        /// Still routed, but it always refuses with 30001 and points callers to
        /// account-and-password login; it sends nothing and saves no record.
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendPhoneCode([FromBody] ParaMobile item)
        {
            return Json(new Result { status = 30001, msg = "短信服务升级中，请使用账号和密码登录" });
        }

        /// <summary>
        /// 修改密码
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdatePwd([FromBody] ParaUser item)
        {
            // Needs a positive id and both password fields; userBll.UpdatePwd decides how upwd2
            // and upwd are used, and a return above 0 counts as changed.
            if (item.id <= 0 || string.IsNullOrEmpty(item.upwd2) || string.IsNullOrEmpty(item.upwd))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (userBll.UpdatePwd(item.id, item.upwd2, item.upwd) > 0)
            {
                return Json(new Result { status = 10001, msg = "修改成功" });
            }
            return Json(new Result { status = 30002, msg = "修改失败" });
        }

        /// <summary>
        /// 手机号修改密码
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdatePwdByMobile([FromBody] ParaUser item)
        {
            if (string.IsNullOrEmpty(item.mobile) || string.IsNullOrEmpty(item.upwd))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // CheckMobileCode returns null when the code passes and otherwise a ready result
            // object, which is sent back as is.
            var err = ZenlerixUserBll.CheckMobileCode(item.mobile, item.smsCode);
            if (err != null)
            {
                return Json(err);
            }
            if (userBll.UpdatePassWordByPhone(item.mobile, item.upwd))
            {
                // UpdateRecordIsuse runs only after the password update succeeded, so a failed
                // update leaves the SMS record untouched.
                smsBll.UpdateRecordIsuse(item.mobile);
                return Json(new Result { status = 10001, msg = "修改成功" });
            }
            return Json(new Result { status = 30002, msg = "修改失败" });
        }

        /// <summary>
        /// 发送找回密码验证邮件
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendResetPwdEmail([FromBody] ParaUser item)
        {
            // Sends a reset link only when IsHaveUser matches the user name and email to the same
            // account. It returns 30001 for missing fields, 30002 for a bad address, 30003 when no
            // account matches and 30004 when sending fails.
            if (string.IsNullOrEmpty(item.uname) || string.IsNullOrEmpty(item.email))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (!ZenlerixComm.dataValidate.IsMail(item.email))
            {
                return Json(new Result { status = 30002, msg = "邮箱格式错误，请联系客服处理" });
            }
            if (userBll.IsHaveUser(item.uname, item.email))
            {
                var addr = new MailAddress("resetpass@mail.example", "启明人才");
                var to = item.email;
                // The invariant culture keeps the layout of the encrypted DATE value the same
                // whatever the server's culture.
                var t = DateTime.Now.ToString(CultureInfo.InvariantCulture);
                var server = HttpContext.Current.Request.Url.Host;
                // The link carries Encrypt of the user name as PARA and Encrypt of the timestamp
                // as DATE, with SiteId fixed at 0.
                var body = "欢迎您使用启明人才密码找回功能，请在5分钟内点击以下链接恢复您的密码,以防止链接过期。http://www.recruit.example/reg/passrecovery.aspx?PARA=" +
                           ZenlerixComm.Value.Encrypt(item.uname) + "&DATE=" + ZenlerixComm.Value.Encrypt(t) + "&SiteId=0";
                if (EmailSend.Send(addr, to, "启明人才密码找回", body, "resetpass@mail.example", "YOUR_SMTP_AUTH_CODE"))
                {
                    return Json(new Result { status = 10001, msg = "发送邮件成功，请在5分钟内登录邮箱重设密码，过期作废" });
                }
                return Json(new Result { status = 30004, msg = "邮件发送失败，请联系客服处理" });
            }
            return Json(new Result { status = 30003, msg = "用户信息不存在，请联系客服处理" });
        }


        /// <summary>
        /// 发送找回密码验证邮件
        /// </summary>
        [HttpPost]
        public IHttpActionResult SendResetPwdEmailOfXsp([FromBody] ParaUser item)
        {
            // Hands everything, checks included, to bll and serializes the result it returns.
            return Json(bll.SendResetPwdEmailOfXsp(item));
        }

        /// <summary>
        /// 获取邀请注册URL
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetYaoqingRegUrl([FromBody] ParaUser item)
        {
            // Only a positive id is accepted. AESOperator.Encrypt turns the id into the invitation
            // page path, so that page has to decrypt it with the same AESOperator.
            if (item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            return Json(new Result { status = 10001, msg = "http://m.recruit.example/reg/" + ZenlerixComm.AESOperator.Encrypt(item.id.ToString()) + ".shtml" });
        }

        /// <summary>
        /// 获取用户是否绑定手机
        /// </summary>
        [HttpPost]
        public IHttpActionResult IsHasBindMobilePhone([FromBody] ParaUser item)
        {
            // This action and the binding actions after it pass the body straight to userBll and
            // return its result unchanged.
            return Json(userBll.IsHasBindMobilePhone(item));
        }

        /// <summary>
        /// 绑定手机
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindMobilePhone([FromBody] ParaUser item)
        {
            return Json(userBll.BindMobilePhone(item));
        }

        /// <summary>
        /// 绑定手机 - 合并账号
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindMobilePhoneHebing([FromBody] ParaUser item)
        {
            return Json(userBll.BindMobilePhoneHebing(item));
        }

        /// <summary>
        /// 绑定手机 - 合并账号
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindMobilePhoneHebingXyh([FromBody] ParaUser item)
        {
            return Json(userBll.BindMobilePhoneHebingXyh(item));
        }

        /// <summary>
        /// 绑定手机 - 工管快招 - 合并账号
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindMobilePhoneHebingGZGK([FromBody] ParaUser item)
        {
            return Json(userBll.BindMobilePhoneHebingGZGK(item));
        }


        /// <summary>
        /// 绑定手机 - 视频招聘APP - 合并账号
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindMobilePhoneHebingXsp([FromBody] ParaUser item)
        {
            // The BLL call receives only item, so the Request-Origin header is copied onto it
            // first; the value is null when the header is absent.
            item.Origin = HttpContext.Current.Request.Headers["Request-Origin"];
            return Json(userBll.BindMobilePhoneHebingXsp(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取用户列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspUserList([FromBody] YbhParaUser item)
        {
            // The Xsp app actions from here on are thin wrappers: the posted model goes to bll and
            // its result is returned unchanged.
            return Json(bll.GetXspUserList(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取用户列表by phone
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspUserListByPhone([FromBody] YbhParaUser item)
        {
            return Json(bll.GetXspUserListByPhone(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取用户信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserPageInfo([FromBody] YbhParaUser item)
        {
            return Json(bll.GetUserPageInfo(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取用户信息V2 +粉丝状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserPageInfoV2([FromBody] YbhParaUser item)
        {
            return Json(bll.GetUserPageInfoV2(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取资讯列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetDWNewsByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetDWNewsByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取问答列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserWendaByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetUserWendaByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取视频集
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserVideoByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetUserVideoByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取关注列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetFollowListByPage([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.GetFollowListByPage(item));
        }

        /// <summary>
        /// V2 of the follow list, delegating to GetFollowListByPageV2 with the same model type.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetFollowListByPageV2([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.GetFollowListByPageV2(item));
        }

        /// <summary>
        /// 视频招聘APP - 获取粉丝列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetFansListByPage([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.GetFansListByPage(item));
        }

        [HttpPost]
        public IHttpActionResult GetFansListByPageV2([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.GetFansListByPageV2(item));
        }

        /// <summary>
        /// 视频招聘APP - 我的收藏
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetMyStowByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetMyStowByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 与我相关的评论
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetMyCommentsByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetMyCommentsByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 与我相关的点赞
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetMyLikeByPage([FromBody] YbhParaUser item)
        {
            return Json(bll.GetMyLikeByPage(item));
        }

        /// <summary>
        /// 视频招聘APP - 删除我相关信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult DeleteMyPublish([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.DeleteMyPublish(item));
        }

        /// <summary>
        /// 视频招聘APP - 清空我相关信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult ClearMyList([FromBody] YbhParaUser item)
        {
            return Json(bll.ClearMyList(item));
        }

        /// <summary>
        /// 视频招聘APP - WEB端使用获取粉丝列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspFansListByPage([FromBody] YbhParaGuanzhu item)
        {
            return Json(bll.GetXspFansListByPage(item));
        }

        /// <summary>
        /// 获取认证信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserForVideo([FromBody] ParaUser item)
        {
            return Json(bll.GetUserForVideo(item));
        }

        /// <summary>
        /// 获取用户相关数据统计
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspUserDataCount([FromBody] ParaUser item)
        {
            return Json(bll.GetXspUserDataCount(item));
        }

        /// <summary>
        /// 获取名企优视广告
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetMHYSAdv()
        {
            // Takes no body, so the result depends only on what bll reads.
            return Json(bll.GetMHYSAdv());
        }

        /// <summary>
        /// 获取招聘顾问
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCustomerService()
        {
            return Json(bll.GetCustomerService());
        }

        /// <summary>
        /// 获取用户状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserState(ParaEncrypt item)
        {
            // There is no [FromBody] here, but Web API binds a complex parameter such as
            // ParaEncrypt from the body by default, so these actions receive the body like the
            // annotated ones.
            return Json(bll.GetUserState(item));
        }

        /// <summary>
        /// 修改用户状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateUserState(ParaEncrypt item)
        {
            return Json(bll.UpdateUserState(item));
        }

        /// <summary>
        /// 修改用户推荐状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateTuijian(ParaEncrypt item)
        {
            return Json(bll.UpdateTuijian(item));
        }

        /// <summary>
        /// 获取用户推荐状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetTuijian(ParaEncrypt item)
        {
            return Json(bll.GetTuijian(item));
        }

        /// <summary>
        /// 获取一键登录手机号
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetYijianLoginMobile(ParaEncrypt item)
        {
            return Json(userBll.GetYijianLoginMobile(item));
        }

        /// <summary>
        /// 一键登录
        /// </summary>
        public IHttpActionResult YijianLoginMobile(ParaEncrypt item)
        {
            // Declared without an HTTP method attribute; by Web API convention an action whose
            // name starts with no verb prefix answers POST. When userBll reports 10001, the
            // returned user's id is also sent to RegFenpei, on every successful login.
            UserList model = userBll.YijianLoginMobile(item);
            if (model.status == 10001)
            {
                belronexWebServiceSoapClient webService = new belronexWebServiceSoapClient();
                webService.RegFenpei(model.data.id);
            }
            return Json(model);
        }

        /// <summary>
        /// 主页添加删除图片
        /// </summary>
        [HttpPost]
        public IHttpActionResult EditZhuyePic(ParaEncrypt item)
        {
            return Json(userBll.EditZhuyePic(item));
        }


        /// <summary>
        /// 获取通讯录列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetTongxunluUser(ParaEncrypt item)
        {
            return Json(userBll.GetTongxunluUser(item));
        }


        /// <summary>
        /// 获取推荐候选人
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetTuijianUserListByPage(ParaEncrypt item)
        {
            return Json(userBll.GetTuijianUserListByPage(item));
        }

        [HttpPost]
        public IHttpActionResult GetSchoolUserCenterTongji(ParaEncrypt item)
        {
            return Json(userBll.GetSchoolUserCenterTongji(item));
        }

        [HttpPost]
        public IHttpActionResult GetUserShenfenInfoOfIndexTj([FromBody] ParaEncrypt item)
        {
            return Json(userBll.GetUserShenfenInfoOfIndexTj(item));
        }


        [HttpPost]
        public IHttpActionResult GetUserInfoOfRenzhengAppPage([FromBody] ParaEncrypt item)
        {
            return Json(userBll.GetUserInfoOfRenzhengAppPage(item));
        }

        [HttpPost]
        public IHttpActionResult GetUserInfoOfRenzhengPage([FromBody] zenlerixUser item)
        {
            return Json(userBll.GetUserInfoOfRenzhengPage(item));
        }


        [HttpPost]
        public IHttpActionResult DelMyUserOfRpo([FromBody] ParaEncrypt item)
        {
            return Json(userBll.DelMyUserOfRpo(item));
        }

        [HttpPost]
        public IHttpActionResult GetUserInfo([FromBody] zenlerixUser item)
        {
            return Json(userBll.GetUserInfo(item));
        }

        /// <summary>
        /// DelUser and GetMobileByUid take no body; the LoginAuthToken filter runs before them, and
        /// userBll works without any posted identifier.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelUser()
        {
            return Json(userBll.DelUser());
        }


        /// <summary>
        /// 根据userId获取用户手机号
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMobileByUid()
        {
            return Json(userBll.GetMobileByUid());
        }

        /// <summary>
        /// 编辑中更换手机号
        /// </summary>
        [HttpPost]
        public IHttpActionResult BindPhoneByEdit([FromBody] ParaMobile item)
        {
            // The user comes from the current token model, not from the body; a missing model or
            // an id of 0 or less answers 30001.
            var user = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            var userId = user == null ? 0 : user.id;
            if (userId <= 0)
            {
                return Json(new Result { status = 30001, msg = "未登录" });
            }
            if (string.IsNullOrEmpty(item.mobile))
            {
                return Json(new Result { status = 30002, msg = "手机号码为空" });
            }
            // The mobile is AES-decrypted in place, so the format check and every later step use
            // the plain number.
            item.mobile = ZenlerixComm.AESOperator.Decrypt(item.mobile);
            if (!ZenlerixComm.RegexMethod.IsValidataPhone(item.mobile))
            {
                return Json(new Result { status = 30003, msg = "手机号码格式错误" });
            }

            if (string.IsNullOrEmpty(item.smsCode))
            {
                return Json(new Result { status = 30004, msg = "短信验证码为空" });
            }
            // Same code check as LoginByPhone, with its status codes moved to 30005, 30006 and
            // 30007.
            var sdr = smsBll.GetMaxRecord(item.mobile);
            if (sdr == null || !sdr.HasRows)
            {
                sdr?.Close();
                return Json(new Result { status = 30005, msg = "您还没有获取验证码" });
            }
            while (sdr.Read())
            {
                int isuse = dataConversion.FormateInt(sdr["sms_isuse"], -1);
                //时间
                DateTime dateTime = Convert.ToDateTime(sdr["sms_Date"]);
                //手机验证码
                string code = sdr["sms_Code"].ToString();
                // Example: a matching code sent 6 minutes ago is still rejected as expired.
                if (isuse != 0 || dateTime.AddMinutes(5) < DateTime.Now)
                {
                    sdr.Close();
                    return Json(new Result { status = 30006, msg = "短信验证码已过期，请重新获取" });
                }
                if (code.ToLower() != item.smsCode.ToLower())
                {
                    sdr.Close();
                    return Json(new Result { status = 30007, msg = "验证码错误" });
                }
            }
            sdr.Close();
            ZenlerixUser userDal = new ZenlerixUser();
            // item.type goes through to UpdateMobile; only a negative result counts as failure, so
            // 0 is reported as success.
            int res = userDal.UpdateMobile(userId, item.mobile, item.type);
            if (res < 0)
            {
                return Json(new Result { status = 30008, msg = "更换失败，请联系客服处理" });
            }
            else
            {
                // Once the account holds the new number, it is also written through
                // ZenlerixYpHuizong.UpdateMobile.
                ZenlerixYpHuizong hz = new ZenlerixYpHuizong();
                hz.UpdateMobile(userId, item.mobile);
            }
            return Json(new Result { status = 10001, msg = "更换成功" });
        }
    }
}
