/*
 * Handles the user's orders over HTTP POST. It covers paged lists and details, deleting several
 * orders, making an order take effect, creating orders for resume top placement, recharge, VIP,
 * call time and bulk SMS, and building payment data. Most actions pass the posted body, or a few
 * of its fields, to one LsfUserOrderBll and return its UserOrderResult as JSON unchanged, so
 * checks, prices and status codes are decided there. The two rate actions read appSettings
 * instead. The two recharge item lists build their own envelope: 10001 when there is data, 30001
 * when there is none.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web;
using LsfAuthHelp;
using JDZJModel;
using JDZJDAL;
using JDZJBLL;
using LsfComm;
using System.Configuration;

namespace WebApi.Controllers
{
    /// <summary>
    /// 用户订单相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi=true)]
    public class UserOrderController : ApiController
    {
        /// <summary>
        /// One instance per controller. Web API creates a controller per request, so the business
        /// object is not shared between requests.
        /// </summary>
        LsfUserOrderBll bll = new LsfUserOrderBll();

        #region 获取订单列表[迁移]

        /// <summary>
        /// 获取订单列表[迁移]
        /// </summary>
        /// <returns>获取订单列表</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserOrderListByPage([FromBody]lsfUserOrder item)
        {
            // The whole posted order is passed on, so the paging and filter fields travel inside
            // the same lsfUserOrder object.
            UserOrderResult result = bll.GetListByPage(item);
            return Json(result);
        }

        /// <summary>
        /// 获取订单列表[迁移]
        /// </summary>
        /// <returns>获取订单列表</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserOrderListByPageV2([FromBody]lsfUserOrder item)
        {
            // Logs a start marker, then type, ispay, iseffect, invoiceID and the paging values
            // before the query runs. This lets a log entry be matched to the values the client
            // sent.
            CToolLog.WriteLog("获取订单列表开始");
            CToolLog.WriteLog("type=" + item.type + "，ispay=" + item.ispay + "，iseffect=" + item.iseffect + "，invoiceID=" + item.invoiceID + "，pageIndex=" + item.pageIndex + "，pageSize=" + item.pageSize);
            // Uses the business layer's V2 query, while GetUserOrderListByPage still calls the
            // first version, so both stay reachable with the same body shape.
            UserOrderResult result = bll.GetListByPageV2(item);
            return Json(result);
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        /// <param name="item">订单ID</param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserOrderInfo([FromBody]lsfUserOrder item)
        {
            // The order to look up is taken from the posted lsfUserOrder. The result is returned
            // exactly as the business layer builds it.
            UserOrderResult result = bll.GetOrderInfo(item);
            return Json(result);
        }

        #endregion

        #region 删除订单

        /// <summary>
        /// 删除订单[迁移]
        /// </summary>
        /// <param name="item">订单ID</param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelMoreUserOrder([FromBody]lsfUserOrder item)
        {
            // Only uid and ids are read from the body. ids is passed exactly as posted, together
            // with the uid it belongs to.
            UserOrderResult result = bll.DeleteMore(item.uid, item.ids);
            return Json(result);
        }
        #endregion 

        #region 订单生效

        /// <summary>
        /// 订单生效
        /// </summary>
        /// <param name="item">uid,订单ID</param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EffectOrder([FromBody]lsfUserOrder item)
        {
            // Needs both the owning uid and the order id. Whether the order may take effect is
            // decided in the business layer and reported in the result status.
            UserOrderResult result = bll.EffectOrder(item.uid, item.id);
            return Json(result);
        }
        #endregion

        #region 简历刷新置顶APP端用户发起订单[迁移]
        /// <summary>
        /// 生成订单（简历刷新置顶）（APP端用户）
        /// </summary>
        /// <param name="item">参数：简历ID，天数，支付方式</param>
        /// <returns>结果</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddResumeTopOrder([FromBody]lsfResumeTop item)
        {
            // The body is an lsfResumeTop, not an lsfUserOrder. resid picks the resume, days sets
            // the length of the placement and wstype the payment method.
            UserOrderResult result = bll.AddResumeTopOrder(item.uid, item.resid, item.days, item.wstype);
            return Json(result);
        }
        #endregion


        #region 积分充值
        /// <summary>
        /// 生成订单（积分充值）
        /// </summary>
        /// <param name="item">uid,type,支付方式</param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddIntegralRecharge([FromBody]lsfUserOrder item)
        {
            // The price comes from the client along with type. wstype is passed through the same
            // way as in the other order-creating actions.
            UserOrderResult result = bll.AddRechargeOrder(item.uid, item.type, item.price, item.wstype);
            return Json(result);
        }

        /// <summary>
        /// 多少文曲星币兑换1元
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetIntegralCountByOneYuan([FromBody]lsfUserOrder item)
        {
            Result result = new Result();
            result.status = 10001;
            // The rate is returned as text in msg with status 10001, not in a data field, so
            // clients must read the number from msg. The posted body is never read.
            result.msg = ConfigurationManager.AppSettings["integralCountByOneYuan"].ToString();
            return Json(result);
        }

        /// <summary>
        /// 多少短信一元
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSmsCountByOneYuan([FromBody]lsfUserOrder item)
        {
            Result result = new Result();
            result.status = 10001;
            // Same pattern as the point rate, but reads the smsCountByOneYuan setting.
            result.msg = ConfigurationManager.AppSettings["smsCountByOneYuan"].ToString();
            return Json(result);
        }

        #endregion

        #region VIP购买
        /// <summary>
        /// 添加VIP订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddVip([FromBody]lsfUserOrder item)
        {
            // Creates a VIP order from uid, type, level and wstype. AddVipV4 takes paraId instead
            // of uid and adds years and payType.
            UserOrderResult result = bll.AddVipOrder(item.uid, item.type, item.level, item.wstype);
            return Json(result);
        }

        /// <summary>
        /// 生成订单（VIP）
        /// </summary>
        /// <param name="item">paraid,type,vgrade,wstype</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddVipV4([FromBody]lsfUserOrder item)
        {
            // The summary's vgrade is sent here as item.level. years and payType are the two
            // fields AddVip does not pass.
            UserOrderResult result = bll.AddVipOrderV4(item.paraId, item.type, item.level, item.years,item.payType,item.wstype);
            return Json(result);
        }
        #endregion


        //区别传入支付渠道,默认使用支付宝
        [HttpPost]
        public IHttpActionResult GetZfbPayString([FromBody]lsfUserOrder item)
        {
            // The whole order object is passed on, so the choice of payment channel is made in the
            // business layer from its fields.
            UserOrderResult result = bll.GetZfbPayString(item);
            return Json(result);
        }

        //支付宝充值APP充值接口
        [HttpPost]
        public IHttpActionResult GetZfbPayString2([FromBody]lsfUserOrder item)
        {
            // Unlike GetZfbPayString, only uid, type, level and wstype are passed, so any other
            // posted fields are dropped here.
            UserOrderResult result = bll.GetZfbPayString2(item.uid, item.type, item.level, item.wstype);
            return Json(result);
        }

        //积分充值项列表
        [HttpPost]
        public IHttpActionResult GetIntegralRechargeItemList()
        {
            // Takes no body, so the same item list is requested on every call.
            List<lsfIntegralRechargeItem> dataList = bll.GetIntegralRechargeItemList();
            // Null and empty both become 30001, so a client sees "no items" as a failure rather
            // than an empty list.
            if (dataList == null || dataList.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            IntegralRechargeItemResult result = new IntegralRechargeItemResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = dataList;
            return Json(result);
        }

        //积分充值涉教版项列表
        [HttpPost]
        public IHttpActionResult GetIntegralRechargeshejiaoItemList()
        {
            // Same flow as GetIntegralRechargeItemList, but the items come from
            // GetIntegralRechargeshejiaoItemList.
            List<lsfIntegralRechargeItem> dataList = bll.GetIntegralRechargeshejiaoItemList();
            if (dataList == null || dataList.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            IntegralRechargeItemResult result = new IntegralRechargeItemResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = dataList;
            return Json(result);
        }

        #region h5豆 服务号充值订单

        /// <summary>
        /// Passes the whole body to AddDouCountOrder and returns its result unchanged. No envelope
        /// is built here.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddDouCountOrder([FromBody]lsfUserOrder item)
        {
            return Json(bll.AddDouCountOrder(item));
        }
        #endregion

        #region 生成支付数据接口,okey是微信App支付字符串，okey2是阿里App支付字符串，map是微信公众号待支付数据，批量更新变量orderId、orderCode和orderPrice、orderProductName！微信公众号JSON字符串{"appId":"","timeStamp":"","nonceStr":"","package":"","paySign":""}

        /// <summary>
        /// 生成支付数据接口,okey是微信App支付字符串，okey2是阿里App支付字符串，map是微信公众号待支付数据，批量更新变量orderId、orderCode和orderPrice、orderProductName！微信公众号JSON字符串{"appId":"","timeStamp":"","nonceStr":"","package":"","paySign":""}
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetPayStringOfH5([FromBody]lsfUserOrder item)
        {
            // The business layer's object is serialized as it is, so the fields named in the
            // region note reach the client under those exact names.
            return Json(bll.GetPayStringOfH5(item));//map是json字符串，okey是微信付款xml。
        }
        #endregion

        #region 生成支付数据接口,老版本的！不建议使用

        /// <summary>
        /// 生成支付数据接口,老版本的！不建议使用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOrderInfoOfH5([FromBody]lsfUserOrder item)
        {
            // Like GetOrderInfoOfH5Pay below, this forwards the whole body and returns the result
            // unchanged.
            return Json(bll.GetOrderInfoOfH5(item));
        }

        /// <summary>
        /// 生成支付数据接口,老版本的！不建议使用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOrderInfoOfH5Pay([FromBody]lsfUserOrder item)
        {
            return Json(bll.GetOrderInfoOfH5Pay(item));
        }
        #endregion

        #region 新增的通话时长充值
        /// <summary>
        /// Call-time recharge order: the whole body goes to AddMobileCountOrder.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddMobileCountOrder([FromBody]lsfUserOrder item)
        {
            return Json(bll.AddMobileCountOrder(item));
        }
        #endregion

        #region 新增的群发短信充值
        /// <summary>
        /// Bulk SMS recharge order, built by AddSmsOrder from the whole body.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddSmsOrder([FromBody]lsfUserOrder item)
        {
            return Json(bll.AddSmsOrder(item));
        }

        #endregion
    }
}
