/*
 * Creates user orders of several kinds, stores them in jdzj_userorder and builds app payment data
 * for Alipay, WeChat Pay or both. The public Add methods work out the content, quantity and price,
 * then call Create. Create checks the user, inserts the row and passes the order to Pay. Pay names
 * the product with ProductName and fills okey2 for Alipay and okey for WeChat. Every lookup by
 * order id goes through Find, which returns only undeleted orders owned by the given uid. Deleting
 * only sets the isdel flag.
 */
using System;
using System.Collections.Generic;
using System.Configuration;
using System.Linq;
using System.Web;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 用户订单：下单（会员、积分、短信、豆、企业余额、简历置顶、通话时长）、列表、详情、删除、生效与支付数据
    /// </summary>
    public class LsfUserOrderBll
    {
        private static UserOrderResult Ret(int status, string msg)
        {
            return new UserOrderResult { status = status, msg = msg };
        }

        /// <summary>
        /// 每元可买数量（Web.config 中的 xxxCountByOneYuan）
        /// </summary>
        private static int CountByOneYuan(string key, decimal price)
        {
            // The cast truncates toward zero. For example, a config value of 10 and a price of
            // 12.55 give 125.5, which becomes 125. If FormateInt falls back to 0, the result is 0,
            // and Create then rejects the order because its content is "0".
            return (int)(price * dataConversion.FormateInt(ConfigurationManager.AppSettings[key], 0));
        }

        private static lsfUserOrder Find(int uid, int id)
        {
            // Both id and uid must match and isdel must be 0. Another user's order and a deleted
            // order both read as not found.
            return SqlHelper.GetModel<lsfUserOrder>("select * from jdzj_userorder where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid, id });
        }

        /// <summary>
        /// 下单：用户须存在、金额大于 0；payType 1 支付宝 2 微信，返回订单与对应的支付数据
        /// </summary>
        private UserOrderResult Create(int uid, int type, string content, int num, decimal price, int payType, int wstype)
        {
            // Rejecting content "0" stops a quantity of zero from becoming an order. This happens,
            // for example, when the price is below the cost of one unit.
            if (uid <= 0 || price <= 0 || string.IsNullOrEmpty(content) || content == "0")
            {
                return Ret(30001, "参数有误");
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@uid", new { uid }) <= 0)
            {
                return Ret(30002, "用户不存在");
            }
            // ordernum is the time to the millisecond (17 digits) followed by the uid. For
            // example, uid 42 gives 17 digits and then 42.
            var order = new lsfUserOrder { uid = uid, type = type, content = content, num = num, price = price, payType = payType, wstype = wstype, ordernum = DateTime.Now.ToString("yyyyMMddHHmmssfff") + uid };
            // Only type 7 uses the split. Its content is built as "resid|days" by
            // AddResumeTopOrder, so top[0] is the resume id and top[1] is the number of days.
            string[] top = content.Split('|');
            order.resid = type == 7 ? dataConversion.FormateInt(top[0], 0) : 0;
            order.days = type == 7 ? dataConversion.FormateInt(top[1], 0) : 0;
            // The id from Insert is stored on the order before Pay. Pay puts it into the out-trade
            // number and into orderId.
            order.id = SqlHelper.Insert("insert into jdzj_userorder (cxljdzj_ordernum,cxljdzj_uid,cxljdzj_type,cxljdzj_content,cxljdzj_num,cxljdzj_resid,cxljdzj_days,cxljdzj_price,cxljdzj_payType,cxljdzj_wstype) values (@ordernum,@uid,@type,@content,@num,@resid,@days,@price,@payType,@wstype)", order);
            // Any payType other than 2 falls back to Alipay-only data.
            return Pay(order, payType == 2 ? 2 : 1);
        }

        /// <summary>
        /// 订单商品名称
        /// </summary>
        private static string ProductName(lsfUserOrder order)
        {
            // For types 1 and 2 the content is a jdzj_vip id, which is resolved to a name. For
            // types 3 to 6 and 8 the content is a quantity or an amount. Type 7 uses days.
            switch (order.type)
            {
                case 1: return "购买" + ZenlerixVIPInfo.GetValue3(dataConversion.FormateInt(order.content, 0)).Name;
                case 2: return "续费" + ZenlerixVIPInfo.GetValue3(dataConversion.FormateInt(order.content, 0)).Name;
                case 3: return "购买" + order.content + "积分";
                case 4: return "购买" + order.content + "短信";
                case 5: return "购买" + order.content + "豆";
                case 6: return "企业充值" + order.content + "元";
                case 7: return "简历置顶" + order.days + "天";
                case 8: return "购买" + order.content + "分钟通话";
                default: return "其他消费";
            }
        }

        /// <summary>
        /// 支付数据：payType 1 支付宝 App 字符串（okey2），2 微信 App 统一下单数据（okey），0 两者都给。商户订单号为十六进制的“类型;订单id;时间”
        /// </summary>
        private static UserOrderResult Pay(lsfUserOrder order, int payType)
        {
            // The order summary and the order itself are filled in before any payment branch, so
            // they are present whichever provider data is added.
            var r = new UserOrderResult { status = 10001, msg = "ok", orderId = order.id, orderCode = order.ordernum, orderPrice = order.price, orderProductName = ProductName(order), data = order };
            // The out-trade number is built from type, id and a timestamp, not from ordernum. The
            // time part is only to the second, so two Pay calls for one order within the same
            // second produce the same value.
            string outTradeNo = ZenlerixComm.Value.HexToByte(order.type + ";" + order.id + ";" + DateTime.Now.ToString("yyyyMMddHHmmss"));
            // payType 0 and 1 both build Alipay data. Only 2 skips it.
            if (payType != 2)
            {
                Aop.Api.IAopClient client = new Aop.Api.DefaultAopClient("https://openapi.alipay.com/gateway.do", Aop.Api.Config.APPID, Aop.Api.Config.APP_PRIVATE_KEY, "json", "1.0", Aop.Api.Config.SIGNTYPE, Aop.Api.Config.ALIPAY_PUBLIC_KEY, Aop.Api.Config.CHARSET, false);
                var request = new Aop.Api.Request.AlipayTradeAppPayRequest();
                // The amount is sent with two decimals, and the payment times out after 30
                // minutes.
                request.SetBizModel(new Aop.Api.Domain.AlipayTradeAppPayModel { Body = r.orderProductName, Subject = r.orderProductName, TotalAmount = order.price.ToString("0.00"), ProductCode = "QUICK_MSECURITY_PAY", OutTradeNo = outTradeNo, TimeoutExpress = "30m" });
                request.SetNotifyUrl("https://api.recruit.example/AppPay/zfbPayNotify.aspx");
                // Body of the SDK response is the signed order string the app hands to Alipay.
                r.okey2 = client.SdkExecute(request).Body;
            }
            if (payType != 1)
            {
                var wx = new WxPayAPI.WxPayData();
                wx.SetValue("appid", WxPayAPI.WxPayConfig.APPID);
                wx.SetValue("mch_id", WxPayAPI.WxPayConfig.MCHID);
                wx.SetValue("nonce_str", Guid.NewGuid().ToString("N"));
                wx.SetValue("body", r.orderProductName);
                wx.SetValue("out_trade_no", outTradeNo);
                // total_fee is in fen and truncated. For example, 12.345 becomes 1234.
                wx.SetValue("total_fee", (int)(order.price * 100));
                // Outside an HTTP request there is no client address, so the loopback address is
                // sent instead.
                wx.SetValue("spbill_create_ip", HttpContext.Current == null ? "127.0.0.1" : HttpContext.Current.Request.UserHostAddress);
                wx.SetValue("notify_url", WxPayAPI.WxPayConfig.NOTIFY_URL);
                wx.SetValue("trade_type", "APP");
                // The signature is computed over the fields set so far. Any field set after this
                // line would not be covered by it.
                wx.SetValue("sign", wx.MakeSign(WxPayAPI.WxPayConfig.KEY));
                r.okey = wx.ToXml();
            }
            return r;
        }

        /// <summary>
        /// 我的订单（按类型筛选，type 为 0 时全部），分页
        /// </summary>
        public UserOrderResult GetListByPage(lsfUserOrder item)
        {
            // Setting the three filters to -1 turns them off in GetListByPageV2. This overwrites
            // the caller's object.
            item.ispay = item.iseffect = item.invoiceID = -1;
            return GetListByPageV2(item);
        }

        /// <summary>
        /// 我的订单：type 为 0 时全部类型；ispay、iseffect、invoiceID 为 -1 时不筛选（invoiceID 0 为未开票）；分页
        /// </summary>
        public UserOrderResult GetListByPageV2(lsfUserOrder item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Each filter has the form "(@x<0 or column=@x)", so a negative value switches it off.
            // type uses <=0, so type 0 lists every type. invoiceID 0 selects uninvoiced orders.
            const string where = " from jdzj_userorder where cxljdzj_uid=@uid and cxljdzj_isdel=0 and (@type<=0 or cxljdzj_type=@type) and (@ispay<0 or cxljdzj_ispay=@ispay) and (@iseffect<0 or cxljdzj_iseffect=@iseffect) and (@invoiceID<0 or cxljdzj_invoiceID=@invoiceID)";
            int size = item.pageSize > 0 ? item.pageSize : 10;
            // A pageIndex below 1 is treated as page 1. For example, pageIndex 0 with size 10
            // gives skip 0.
            var args = new { item.uid, item.type, item.ispay, item.iseffect, item.invoiceID, size, skip = (Math.Max(item.pageIndex, 1) - 1) * size };
            var list = SqlHelper.GetList<lsfUserOrder>("select *" + where + " order by cxljdzj_id desc limit @skip,@size", args);
            if (list.Count <= 0)
            {
                return Ret(30002, "未查到数据");
            }
            // The total count is queried only when the page has rows. It reuses the same where
            // clause and arguments.
            return new UserOrderResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*)" + where, args), dataList = list };
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        public UserOrderResult GetOrderInfo(lsfUserOrder item)
        {
            var order = item == null ? null : Find(item.uid, item.id);
            if (order == null)
            {
                return Ret(30002, "订单不存在");
            }
            return new UserOrderResult { status = 10001, msg = "ok", data = order };
        }

        /// <summary>
        /// 删除我的订单（ids 逗号分隔）
        /// </summary>
        public UserOrderResult DeleteMore(int uid, string ids)
        {
            // Parts that FormateInt turns into 0 or less are dropped. For example, "3,x,-1,5"
            // gives [3,5] if "x" becomes 0.
            var idList = (ids ?? "").Split(',').Select(s => dataConversion.FormateInt(s, 0)).Where(i => i > 0).ToList();
            if (uid <= 0 || idList.Count <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Each id gets its own parameter: id0, id1 and so on. The placeholder list below skips
            // the first key, which is uid because it was added first.
            var args = new Dictionary<string, object> { { "uid", uid } };
            for (int i = 0; i < idList.Count; i++)
            {
                args["id" + i] = idList[i];
            }
            int n = SqlHelper.Execute("update jdzj_userorder set cxljdzj_isdel=1 where cxljdzj_uid=@uid and cxljdzj_isdel=0 and cxljdzj_id in (" + string.Join(",", args.Keys.Skip(1).Select(k => "@" + k)) + ")", args);
            // n counts only rows that were still undeleted and belong to uid. If every id is
            // already deleted or belongs to someone else, the result is 30002.
            return n > 0 ? Ret(10001, "ok") : Ret(30002, "订单不存在");
        }

        /// <summary>
        /// 订单生效：已支付、未生效的订单发放所购内容
        /// </summary>
        public UserOrderResult EffectOrder(int uid, int id)
        {
            var order = Find(uid, id);
            if (order == null)
            {
                return Ret(30002, "订单不存在");
            }
            // These checks make sure only paid, not-yet-effective orders reach Effect, so the
            // purchase is not granted twice. The grant itself is done by
            // ZenlerixUserOrderBll.Effect using only the order id.
            if (order.ispay <= 0)
            {
                return Ret(30003, "订单未支付");
            }
            if (order.iseffect > 0)
            {
                return Ret(30004, "订单已生效");
            }
            return new ZenlerixUserOrderBll().Effect(id) > 0 ? Ret(10001, "ok") : Ret(30005, "订单生效失败");
        }

        /// <summary>
        /// 简历置顶订单：简历须属 uid，价格取简历置顶优惠中该天数的价格
        /// </summary>
        public UserOrderResult AddResumeTopOrder(int uid, int resid, int days, int wstype)
        {
            if (uid <= 0 || resid <= 0 || days <= 0)
            {
                return Ret(30001, "参数有误");
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_resume where cxljdzj_id=@resid and cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid, resid }) <= 0)
            {
                return Ret(30002, "简历不存在");
            }
            // When several discount rows share the same number of days, the row with the lowest
            // cxljdzj_lanmu wins. No row gives null.
            var price = SqlHelper.Scalar("select cxljdzj_price from jdzj_resumetopzhekou where cxljdzj_days=@days order by cxljdzj_lanmu limit 1", new { days });
            if (price == null)
            {
                return Ret(30003, "没有该置顶天数");
            }
            // wstype is passed as both the payment type and wstype. The content "resid|days" is
            // split again in Create.
            return Create(uid, 7, resid + "|" + days, 1, Convert.ToDecimal(price), wstype, wstype);
        }

        /// <summary>
        /// 简历置顶订单（uid,resid,days,wstype）
        /// </summary>
        public UserOrderResult AddResumeRechargeV2(lsfUserOrder item)
        {
            return AddResumeTopOrder(item.uid, item.resid, item.days, item.wstype);
        }

        /// <summary>
        /// 充值订单：type 3 积分、4 短信（按每元数量折算）、6 企业余额（元）
        /// </summary>
        public UserOrderResult AddRechargeOrder(int uid, int type, decimal price, int wstype)
        {
            switch (type)
            {
                // The content is the number of units bought, while the price stays as given. For
                // example, 20 yuan at 10 units per yuan gives content "200".
                case 3: return Create(uid, 3, CountByOneYuan("integralCountByOneYuan", price).ToString(), 1, price, wstype, wstype);
                case 4: return Create(uid, 4, CountByOneYuan("smsCountByOneYuan", price).ToString(), 1, price, wstype, wstype);
                // The price is truncated to whole yuan in both the content and the amount charged.
                // For example, 99.9 becomes 99 in both.
                case 6: return Create(uid, 6, ((int)price).ToString(), 1, (int)price, wstype, wstype);
                default: return Ret(30001, "参数有误");
            }
        }

        /// <summary>
        /// 会员订单：type 1 购买、2 续费；level 为会员级别（取用户类型的现售会员），years 年
        /// </summary>
        private UserOrderResult VipOrder(int uid, int type, int level, int years, int payType, int wstype)
        {
            if (uid <= 0 || (type != 1 && type != 2) || level <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // The tier must match the user's type and the requested level, and must be current
            // (lishi 0). An unknown uid yields no row and returns 30002.
            var vip = SqlHelper.Reader("select v.cxljdzj_id, v.cxljdzj_money from jdzj_vip v join jdzj_user u on u.cxljdzj_id=@uid and v.cxljdzj_type=u.cxljdzj_type where v.cxljdzj_level=@level and v.cxljdzj_lishi=0 limit 1", new { uid, level });
            using (vip)
            {
                if (!vip.Read())
                {
                    return Ret(30002, "会员类型不存在");
                }
                // years of 0 or less becomes 1. The content is the tier id, num is the number of
                // years, and the price is the yearly money times years. For example, 300 for 2
                // years is 600.
                years = years > 0 ? years : 1;
                return Create(uid, type, vip.GetInt32(0).ToString(), years, vip.GetDecimal(1) * years, payType, wstype);
            }
        }

        /// <summary>
        /// 会员订单（wstype 为支付方式）
        /// </summary>
        public UserOrderResult AddVipOrder(int uid, int type, int level, int wstype)
        {
            return VipOrder(uid, type, level, 1, wstype, wstype);
        }

        /// <summary>
        /// 会员订单：paraId 为加密的 uid，years 年，payType 支付方式
        /// </summary>
        public UserOrderResult AddVipOrderV4(string paraId, int type, int level, int years, int payType, int wstype)
        {
            // paraId is decrypted to the uid. If FormateInt turns it into 0, VipOrder rejects the
            // request with 30001.
            return VipOrder(dataConversion.FormateInt(AESOperator.Decrypt(paraId ?? ""), 0), type, level, years, payType, wstype);
        }

        /// <summary>
        /// 我的订单的支付数据：payType 2 微信，否则支付宝
        /// </summary>
        public UserOrderResult GetZfbPayString(lsfUserOrder item)
        {
            var order = item == null ? null : Find(item.uid, item.id);
            // Paid orders are refused, so no new payment data is built for them.
            if (order == null || order.ispay > 0)
            {
                return Ret(30002, "订单不存在或已支付");
            }
            return Pay(order, item.payType == 2 ? 2 : 1);
        }

        /// <summary>
        /// 会员订单并给出支付宝 App 支付字符串
        /// </summary>
        public UserOrderResult GetZfbPayString2(int uid, int type, int level, int wstype)
        {
            // The payment type is fixed at 1, so only Alipay data is returned, whatever wstype is.
            return VipOrder(uid, type, level, 1, 1, wstype);
        }

        /// <summary>
        /// 积分充值项（普通版）
        /// </summary>
        public List<lsfIntegralRechargeItem> GetIntegralRechargeItemList()
        {
            return SqlHelper.GetList<lsfIntegralRechargeItem>("select * from jdzj_integralrechargeitem where cxljdzj_lx=0 order by cxljdzj_money");
        }

        /// <summary>
        /// 积分充值项（涉教版）
        /// </summary>
        public List<lsfIntegralRechargeItem> GetIntegralRechargeshejiaoItemList()
        {
            return SqlHelper.GetList<lsfIntegralRechargeItem>("select * from jdzj_integralrechargeitem where cxljdzj_lx=1 order by cxljdzj_money");
        }

        /// <summary>
        /// 豆充值订单（uid,price,payType）
        /// </summary>
        public UserOrderResult AddDouCountOrder(lsfUserOrder item)
        {
            // Type 5: the number of beans bought comes from douCountByOneYuan times the price.
            return Create(item.uid, 5, CountByOneYuan("douCountByOneYuan", item.price).ToString(), 1, item.price, item.payType, item.wstype);
        }

        /// <summary>
        /// 通话时长充值订单（uid,price,payType）
        /// </summary>
        public UserOrderResult AddMobileCountOrder(lsfUserOrder item)
        {
            // Type 8: the content is the number of call minutes, which ProductName shows as
            // minutes.
            return Create(item.uid, 8, CountByOneYuan("mobileCountByOneYuan", item.price).ToString(), 1, item.price, item.payType, item.wstype);
        }

        /// <summary>
        /// 群发短信充值订单（uid,price,payType）
        /// </summary>
        public UserOrderResult AddSmsOrder(lsfUserOrder item)
        {
            return Create(item.uid, 4, CountByOneYuan("smsCountByOneYuan", item.price).ToString(), 1, item.price, item.payType, item.wstype);
        }

        /// <summary>
        /// 我的订单的全部支付数据（okey 微信，okey2 支付宝）
        /// </summary>
        public UserOrderResult GetPayStringOfH5(lsfUserOrder item)
        {
            var order = item == null ? null : Find(item.uid, item.id);
            if (order == null || order.ispay > 0)
            {
                return Ret(30002, "订单不存在或已支付");
            }
            // Passing 0 makes Pay fill both okey and okey2.
            return Pay(order, 0);
        }

        /// <summary>
        /// 订单的待支付信息（编号、金额、商品名称），老版本
        /// </summary>
        public UserOrderResult GetOrderInfoOfH5(lsfUserOrder item)
        {
            var order = item == null ? null : Find(item.uid, item.id);
            if (order == null)
            {
                return Ret(30002, "订单不存在");
            }
            // No payment data is built and the paid state is not checked, so this also works for
            // paid orders.
            return new UserOrderResult { status = 10001, msg = "ok", orderId = order.id, orderCode = order.ordernum, orderPrice = order.price, orderProductName = ProductName(order), data = order };
        }

        /// <summary>
        /// 订单的微信支付数据，老版本
        /// </summary>
        public UserOrderResult GetOrderInfoOfH5Pay(lsfUserOrder item)
        {
            var order = item == null ? null : Find(item.uid, item.id);
            if (order == null || order.ispay > 0)
            {
                return Ret(30002, "订单不存在或已支付");
            }
            // Passing 2 returns only the WeChat data in okey.
            return Pay(order, 2);
        }
    }
}
