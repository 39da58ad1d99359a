/*
 * Serves shared lookup data over POST actions: advert lists for several channels, support contact
 * details, upgrade-prompt flags, gift and bank lists and default avatars, plus a push-notification
 * sender. Nine list actions each call one ZenlerixCommBll method. They wrap the result in a status
 * envelope, using 10001 with the rows when there are any and 30001 when the list is null or empty.
 * The contact and upgrade actions read app settings or literals instead of the business layer, and
 * the two token-guarded contact actions delegate to the renshibu business layer. PushAndroidAndIos
 * checks its four strings, picks a credential pair from ts_Pingtai, builds the payload through
 * PushObject_android_with_options, sends it, queries delivery and then records the push through
 * the data layer.
 */
using JDZJBLL;
using JDZJDAL;
using JALLARAModel;
using ZenlerixAuthHelp;
using Swagger.Net.Annotations;
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Net.Http;
using System.Security.Cryptography;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Web.Http.Routing;
using cn.jpush.api.push.mode;

namespace WebApi.Controllers
{
    /// <summary>
    /// Leaves the controller out of API explorer descriptions, so generated API documentation such
    /// as Swagger does not list these actions; routing is unaffected.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class CommController : ApiController
    {
        /// <summary>
        /// Business-layer instance for the list actions; Web API builds a new controller per
        /// request by default, so each request gets its own instance.
        /// </summary>
        ZenlerixCommBll commBll = new ZenlerixCommBll();

        /// <summary>
        /// 广告列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetAdvList()
        {
            // A null list and an empty list are answered the same way, with status 30001, so a
            // client sees no difference between the two.
            List<zenlerixAdv> advList = commBll.GetAdvList();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                // On success the list goes out under dataList with status 10001; the six other
                // advert actions below repeat this pattern with a different query, so a change to
                // the envelope has to be made in each of them.
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyAdvList()
        {
            List<zenlerixAdv> advList = commBll.GetCompanyAdvList();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表（便宜聘）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetByjAdvList()
        {
            List<zenlerixAdv> advList = commBll.GetByjAdvList();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表（校园聘）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspAdvList()
        {
            List<zenlerixAdv> advList = commBll.GetXspAdvList();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表（校招帮Web端）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspAdvListE()
        {
            // The E and U variants differ only in which business-layer query they call; both
            // return the same AdvReault shape.
            List<zenlerixAdv> advList = commBll.GetXspAdvListE();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表（校招帮APP端）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspAdvListU()
        {
            List<zenlerixAdv> advList = commBll.GetXspAdvListU();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 广告列表（校友会）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXyhAdvList()
        {
            List<zenlerixAdv> advList = commBll.GetXyhAdvList();
            if (advList == null || advList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var advReault = new AdvReault();
                advReault.status = 10001;
                advReault.msg = "ok";
                advReault.dataList = advList;
                return Json(advReault);
            }
        }

        /// <summary>
        /// 客服资料
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetKefuInfo()
        {
            // Builds the contact card from four app settings; if any key is missing, the indexer
            // returns null and ToString throws, so the request fails instead of returning a
            // partial card.
            var kefu = new zenlerixKefu();
            kefu.kefuName = System.Configuration.ConfigurationManager.AppSettings["kefuName"].ToString();
            kefu.kefuTel = System.Configuration.ConfigurationManager.AppSettings["kefuTel"].ToString();
            kefu.kefu400Tel = System.Configuration.ConfigurationManager.AppSettings["kefu400Tel"].ToString();
            kefu.kefuQq = System.Configuration.ConfigurationManager.AppSettings["kefuQq"].ToString();

            // Always answers 10001, since nothing here can come back empty.
            var kefuResult = new KefuResult();
            kefuResult.status = 10001;
            kefuResult.msg = "ok";
            kefuResult.data = kefu;
            return Json(kefuResult);
        }

        /// <summary>
        /// 客服资料2（根据性别）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetKefuInfo2([FromBody] zenlerixKefu item)
        {
            // Unlike GetKefuInfo, the name, phone and QQ number are literals in the action rather
            // than app settings, and kefu400Tel is left unset.
            var kefu = new zenlerixKefu();
            kefu.kefuName = "陈女士";
            kefu.kefuTel = "13000000000";
            kefu.kefuQq = "10000";

            var kefuResult = new KefuResult();
            kefuResult.status = 10001;
            kefuResult.msg = "ok";
            kefuResult.data = kefu;
            return Json(kefuResult);
        }

        /// <summary>
        /// 客服资料4（根据token）
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetKefuInfo3([FromBody] zenlerixKefu item)
        {
            ZenlerixRenshibuBll renshibuBll = new ZenlerixRenshibuBll();

            // The dictionary from the business layer is serialized as it is, so its keys define
            // the response and no status envelope is added here.
            Dictionary<string, object> result = renshibuBll.GetSelect();

            return Json(result);
        }


        /// <summary>
        /// 客服资料4 v2（根据token）
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetKefuInfoV2([FromBody] zenlerixKefu item)
        {
            ZenlerixRenshibuBll renshibuBll = new ZenlerixRenshibuBll();

            // Differs from GetKefuInfo3 only in handing the request body to GetSelectV2.
            Dictionary<string, object> result = renshibuBll.GetSelectV2(item);

            return Json(result);
        }

        /// <summary>
        /// 推送一个消息
        /// </summary>
        /// <param name="id">记录id</param>
        /// <param name="type">记录类型 1:信息 2:简历投递 3:收藏</param>
        /// <param name="title">推送消息的标题文字</param>
        /// <param name="ts_Pingtai">推送消息类型 1： 职来职往推送 2：校招帮推送</param>
        public static PushPayload PushObject_android_with_options(string id, string type, string title, string ts_Pingtai)
        {
            // Targets both Android and iOS and the whole audience, so one call reaches every
            // device registered under the credentials that send it.
            var pushPayload = new PushPayload();
            pushPayload.platform = Platform.android_ios();
            pushPayload.audience = Audience.all();

            // The same three extras go on both the Android and the iOS notification, so a
            // notification on either platform carries the record id, its type and the source app,
            // while the shared alert text is the title.
            var androidNotification = new cn.jpush.api.push.notification.AndroidNotification();
            androidNotification.AddExtra("ts_Pingtai", ts_Pingtai);
            androidNotification.AddExtra("type", type);
            androidNotification.AddExtra("id", id);

            pushPayload.notification = new Notification()
                .setAlert(title);
            pushPayload.notification.AndroidNotification = androidNotification;
            pushPayload.notification.IosNotification = new cn.jpush.api.push.notification.IosNotification();
            pushPayload.notification.IosNotification.AddExtra("ts_Pingtai", ts_Pingtai);
            pushPayload.notification.IosNotification.AddExtra("type", type);
            pushPayload.notification.IosNotification.AddExtra("id", id);

            // The value returned by Check replaces the notification, so the payload carries
            // whatever Check yields rather than the object built above.
            pushPayload.notification = pushPayload.notification.Check();
            return pushPayload;
        }


        /// <summary>
        /// 安卓和苹果：推送一个消息
        /// </summary>
        /// <param name="id">记录id</param>
        /// <param name="type">记录类型 1:信息 2:简历投递 3:收藏</param>
        /// <param name="title">推送消息的标题文字</param>
        /// <param name="ts_Pingtai">推送消息类型 1： 职来职往推送 2：校招帮推送</param>
        [LoginAuthToken]
        public string PushAndroidAndIos(string id, string type, string title, string ts_Pingtai)
        {
            // Each of the four inputs must be non-empty; a missing one returns state 30004 before
            // any credentials are chosen. These replies use the keys state and message, not the
            // status and msg of Result.
            if (string.IsNullOrEmpty(id))
            {
                return "{\"state\":30004,\"message\":\"参数异常\"}";
            }
            if (string.IsNullOrEmpty(type))
            {
                return "{\"state\":30004,\"message\":\"参数异常\"}";
            }
            if (string.IsNullOrEmpty(title))
            {
                return "{\"state\":30004,\"message\":\"参数异常\"}";
            }
            if (string.IsNullOrEmpty(ts_Pingtai))
            {
                return "{\"state\":30004,\"message\":\"参数异常\"}";
            }
            string jPushAppKey = "";
            string jPushmasterSecret = "";
            // ts_Pingtai selects the credential pair: a converted value of 1 or 2 maps to one of
            // the two apps, and any other converted value returns 30004. For example, "2" picks
            // the second pair.
            if (ZenlerixComm.dataConversion.FormateInt(ts_Pingtai, 0) == 1)
            {
                jPushAppKey = "YOUR_JPUSH_APP_KEY_1";
                jPushmasterSecret = "YOUR_JPUSH_MASTER_SECRET_1";
            }
            else if (ZenlerixComm.dataConversion.FormateInt(ts_Pingtai, 0) == 2)
            {
                jPushAppKey = "YOUR_JPUSH_APP_KEY_2";
                jPushmasterSecret = "YOUR_JPUSH_MASTER_SECRET_2";
            }
            else
            {
                return "{\"state\":30004,\"message\":\"参数异常\"}";
            }
            cn.jpush.api.JPushClient jpush = new cn.jpush.api.JPushClient(jPushAppKey, jPushmasterSecret);
            // The payload receives the caller's original ts_Pingtai string, not the converted
            // number, so the extra carries exactly what was sent.
            var pushPayload = PushObject_android_with_options(id, type, title, ts_Pingtai);
            try
            {
                //推送消息
                cn.jpush.api.push.MessageResult pushMessageResult = jpush.SendPush(pushPayload);
                // Blocks the request thread for ten seconds after sending and before the two
                // delivery queries run, so every successful push takes at least that long to
                // answer.
                System.Threading.Thread.Sleep(10000);
                //获取送达信息
                jpush.getReceivedApi(pushMessageResult.msg_id.ToString());
                //获取送达详情
                jpush.getReceivedApi_v3(pushMessageResult.msg_id.ToString());

                // The push is recorded only after the send and both delivery queries return
                // without throwing; a caught exception returns early and leaves no record.
                JDZJDAL.zenlerixCmFunction.PushRecord(id, type, title, ts_Pingtai);
                return "{\"state\":10001,\"message\":\"推送成功\"}";
            }
            catch (cn.jpush.api.common.APIRequestException ex)
            {
                // Errors reported by the push API keep their own status as state;
                // JsonConvert.ToString quotes and escapes the message so the hand-built JSON stays
                // valid.
                return "{\"state\":" + ex.Status + ",\"message\":" + Newtonsoft.Json.JsonConvert.ToString(ex.ErrorMessage) + "}";
            }
            catch (cn.jpush.api.common.resp.APIConnectionException exx)
            {
                // Connection failures map to 30004 with the escaped message; exception types other
                // than these two propagate to the caller.
                return "{\"state\":30004,\"message\":" + Newtonsoft.Json.JsonConvert.ToString(exx.message) + "}";
            }
        }

        /// <summary>
        /// 获取职来职往是否展示升级（PC端个人）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetIsShowUpdatePersonal()
        {
            // Only the exact setting value "1" shows the prompt, returning 10001 with the update
            // page address in msg. Any other value gives 10002 with an empty msg, and a missing
            // key throws when ToString is called on null.
            if (ConfigurationManager.AppSettings["isShowUpdatePersonal"].ToString() == "1")
            {
                return Json(new Result { status = 10001, msg = "https://update2.example/page/update.html" });
            }
            else
            {
                return Json(new Result { status = 10002, msg = "" });
            }
        }

        /// <summary>
        /// 获取职来职往是否展示升级（PC端企业）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetIsShowUpdateCompany()
        {
            // Same rule as the personal variant, but it reads isShowUpdateCompany and points to a
            // different update page.
            if (ConfigurationManager.AppSettings["isShowUpdateCompany"].ToString() == "1")
            {
                return Json(new Result { status = 10001, msg = "https://update.example/page/update.html" });
            }
            else
            {
                return Json(new Result { status = 10002, msg = "" });
            }
        }

        /// <summary>
        /// 兑换礼品
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetIntegralQuanyiList()
        {
            // Same envelope rules as the advert lists: null or empty gives 30001, otherwise 10001
            // with the rows in dataList.
            List<zenlerixIntegralQuanyi> integralQuanyiList = commBll.GetIntegralQuanyiList();
            if (integralQuanyiList == null || integralQuanyiList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var integralResult = new IntegralQuanyiResult();
                integralResult.status = 10001;
                integralResult.msg = "ok";
                integralResult.dataList = integralQuanyiList;
                return Json(integralResult);
            }
        }

        /// <summary>
        /// 银行列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetBankList()
        {
            // Bank rows use BankResult but follow the same 30001/10001 split.
            List<zenlerixBank> bankList = commBll.GetBankList();
            if (bankList == null || bankList.Count <= 0)
            {
                var result = new Result();
                result.status = 30001;
                result.msg = "未查到数据";
                return Json(result);
            }
            else
            {
                var bankResult = new BankResult();
                bankResult.status = 10001;
                bankResult.msg = "ok";
                bankResult.dataList = bankList;
                return Json(bankResult);
            }
        }

        /// <summary>
        /// 头像列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetMorenTouxiangList([FromBody] zenlerixTouxiang item)
        {
            // Unlike the other list actions, the business layer's result is serialized directly,
            // so any status or empty-list handling comes from GetMorenTouxiangList.
            var result = commBll.GetMorenTouxiangList(item);
            return Json(result);
        }

    }
}
