/*
 * Handles course orders in jdzj_kechengorder: placing an order after an SMS code check; listing,
 * counting and deleting a user's orders; and building Alipay app payment strings. AddKechengOrder
 * may find or register a user by mobile and reports that user back through its ref argument. Both
 * payment entry points load the order through GetOrderInfo, refuse paid orders and share
 * ZfbPayString. UpdateOrder records the payment result afterwards. OrderCols aliases columns so
 * that one query fills either order model.
 */
using System;
using System.Linq;
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 在线课程订单（下单、列表、支付、支付宝通知）
    /// </summary>
    public class YxlkechengOrderBll
    {
        /// <summary>
        /// The aliases copy kcid, title and mobile into contentValue, content and userMobile, so
        /// the same row can be read as a zenlerixUserOrder, whose content becomes the payment
        /// subject.
        /// </summary>
        private const string OrderCols = "select *,cxljdzj_kcid as cxljdzj_contentValue,cxljdzj_title as cxljdzj_content,cxljdzj_mobile as cxljdzj_userMobile from jdzj_kechengorder";

        /// <summary>
        /// 课程下单：校验短信验证码（5 分钟内有效），未登录时按手机号找到或注册用户，userid 返回下单用户
        /// </summary>
        public JDZJModel.KechengOrderResult AddKechengOrder(JDZJModel.yxlKechengOrder model, ref int userid)
        {
            // The checks run in this order: mobile format, code and mobile match, code age, course
            // existence. The first failure returns, and nothing is written.
            if (!dataValidate.IsMobilePhoneNumber(model.userMobile))
            {
                return new JDZJModel.KechengOrderResult { status = 30002, msg = "手机号码格式不正确" };
            }
            // The held code is compared as text with verifyCode, and the mobile the code was sent
            // to must equal the ordering mobile.
            if (model.GeeSendCodeSession == null || model.GeeSendCodeSession.ToString() != model.verifyCode || Convert.ToString(model.mobileSession) != model.userMobile)
            {
                return new JDZJModel.KechengOrderResult { status = 30003, msg = "验证码错误" };
            }
            // A send time that is not a DateTime counts as expired. The code lasts five minutes:
            // if it was sent six minutes ago, send time plus 5 minutes is earlier than now, and
            // 30004 is returned.
            if (!(model.GeeSendTimeSession is DateTime) || ((DateTime)model.GeeSendTimeSession).AddMinutes(5) < DateTime.Now)
            {
                return new JDZJModel.KechengOrderResult { status = 30004, msg = "验证码已过期" };
            }
            var kc = SqlHelper.GetModel<yxKecheng>("select * from jdzj_kecheng where cxljdzj_id=@kcId", new { model.kcId });
            if (kc == null)
            {
                return new JDZJModel.KechengOrderResult { status = 30005, msg = "课程不存在" };
            }
            int uid = model.uid;
            // A positive uid is used as is. Otherwise the mobile's existing account is used, or a
            // new one is registered, with a value from dataHandler.RndNum(6) passed through
            // Value.GetMd5 as the second argument.
            if (uid <= 0)
            {
                var userBll = new ZenlerixUserBll();
                var user = userBll.GetSelectByMobile(model.userMobile);
                uid = user != null ? user.id : userBll.AddMobileRegistInfo(model.userMobile, Value.GetMd5(dataHandler.RndNum(6), 16), 0, "", true, 0);
            }
            // jibie 1 charges price2, jibie 2 charges price3, and any other value charges price;
            // price1 is not read here. The chosen price is stored on the order, and ZfbPayString
            // later charges that stored price.
            decimal price = model.jibie == 1 ? kc.price2 : model.jibie == 2 ? kc.price3 : kc.price;
            int id = SqlHelper.Insert("insert into jdzj_kechengorder (cxljdzj_uid,cxljdzj_kcid,cxljdzj_kctype,cxljdzj_jibie,cxljdzj_kpcounty,cxljdzj_title,cxljdzj_username,cxljdzj_usersex,cxljdzj_mobile,cxljdzj_ordernum,cxljdzj_beizhu,cxljdzj_siteid,cxljdzj_lyurl,cxljdzj_sitename,cxljdzj_price)"
                + " values (@uid,@kcId,@kcType,@jibie,@kpcounty,@title,@userName,@userSex,@userMobile,@orderNum,@beizhu,@siteid,@lyUrl,@sitename,@price)",
                new { uid, model.kcId, model.kcType, model.jibie, model.kpcounty, kc.title, userName = model.userName ?? "", model.userSex, model.userMobile, orderNum = model.orderNum ?? "", model.beizhu, model.siteid, model.lyUrl, model.sitename, price });
            // userid is written only on success, so every early return leaves the caller's value
            // unchanged.
            userid = uid;
            return new JDZJModel.KechengOrderResult { status = 10001, msg = "ok", id = id };
        }

        /// <summary>
        /// 用户的课程订单分页列表（kcId 大于 0 时限定课程）
        /// </summary>
        public KechengOrderResult GetKechengListByPage(yxlKechengOrder item)
        {
            if (item == null || item.uid <= 0)
            {
                return new KechengOrderResult { status = 30001, msg = "参数有误" };
            }
            // Non-positive paging values become page 1 and size 10. A kcId of 0 lists orders for
            // all courses.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            const string where = " where cxljdzj_uid=@uid and (@kcId=0 or cxljdzj_kcid=@kcId)";
            var args = new { item.uid, item.kcId, skip = (pageIndex - 1) * pageSize, size = pageSize };
            // count and list share the same filter text and arguments, and count ignores skip and
            // size.
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_kechengorder" + where, args);
            var list = SqlHelper.GetList<yxlKechengOrder>(OrderCols + where + " order by cxljdzj_id desc limit @skip,@size", args);
            return list.Count == 0 ? new KechengOrderResult { status = 30002, msg = "返回数据为空" } : new KechengOrderResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 用户某类课程的订单数与已付金额 jine
        /// </summary>
        public KechengOrderResult GetKechengCount(yxlKechengOrder item)
        {
            if (item == null || item.uid <= 0)
            {
                return new KechengOrderResult { status = 30001, msg = "参数有误" };
            }
            var args = new { item.uid, item.kcType };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_kechengorder where cxljdzj_uid=@uid and cxljdzj_kctype=@kcType", args);
            // count covers every order of the type, paid or not, while jine sums price over paid
            // orders only (ispay=1). ifnull turns "no paid orders" into 0 instead of a database
            // null.
            decimal jine = Convert.ToDecimal(SqlHelper.Scalar("select ifnull(sum(cxljdzj_price),0) from jdzj_kechengorder where cxljdzj_uid=@uid and cxljdzj_kctype=@kcType and cxljdzj_ispay=1", args));
            return new KechengOrderResult { status = 10001, msg = "ok", count = count, jine = jine };
        }

        /// <summary>
        /// 删除用户的多条订单（delid 以逗号分隔）
        /// </summary>
        public KechengOrderResult DeleteKechengOrdeMore(yxlKechengOrder item)
        {
            // Each comma-separated piece is trimmed and parsed, unparsable or non-positive pieces
            // are dropped, and the rest are rejoined, so "3, x,-1,7" becomes "3,7". An empty
            // result is rejected as bad input.
            var ids = item == null ? "" : string.Join(",", (item.delid ?? "").Split(',').Select(s => dataConversion.FormateInt(s.Trim(), 0)).Where(i => i > 0));
            if (item == null || item.uid <= 0 || ids == "")
            {
                return new KechengOrderResult { status = 30001, msg = "参数有误" };
            }
            // find_in_set matches ids against the cleaned list, and the uid condition limits
            // deletion to the user's own orders. count reports how many were removed.
            int n = SqlHelper.Execute("delete from jdzj_kechengorder where cxljdzj_uid=@uid and find_in_set(cxljdzj_id,@ids)", new { item.uid, ids });
            return n > 0 ? new KechengOrderResult { status = 10001, msg = "删除成功", count = n } : new KechengOrderResult { status = 30002, msg = "未查到数据" };
        }

        /// <summary>
        /// 支付订单：payType 2 为支付宝，返回 App 支付串
        /// </summary>
        public KechengOrderResult KechengPayOrder(yxlKechengOrder item)
        {
            // The order is looked up with item.uid, so a uid of 0 finds the order for any user.
            var order = item == null || item.id <= 0 ? null : GetOrderInfo(item.id, item.uid);
            if (order == null)
            {
                return new KechengOrderResult { status = 30002, msg = "订单不存在" };
            }
            if (order.ispay > 0)
            {
                return new KechengOrderResult { status = 30003, msg = "订单已支付" };
            }
            // Only payType 2, Alipay, is accepted, and this check comes after the existence and
            // paid checks.
            if (item.payType != 2)
            {
                return new KechengOrderResult { status = 30004, msg = "暂不支持该支付方式" };
            }
            return new KechengOrderResult { status = 10001, msg = "ok", payString = ZfbPayString(order) };
        }

        /// <summary>
        /// 支付宝下单：返回课程订单的 App 支付串
        /// </summary>
        public UserOrderResult GetZfbPayString(zenlerixUserOrder item)
        {
            var order = item == null || item.id <= 0 ? null : GetOrderInfo(item.id, item.uid);
            if (order == null)
            {
                return new UserOrderResult { status = 30002, msg = "订单不存在" };
            }
            if (order.ispay > 0)
            {
                return new UserOrderResult { status = 30003, msg = "订单已支付" };
            }
            // Unlike KechengPayOrder, this path has no payType check and also returns the order
            // itself.
            return new UserOrderResult { status = 10001, msg = "ok", data = order, payString = ZfbPayString(order) };
        }

        private static string ZfbPayString(zenlerixUserOrder order)
        {
            // Builds an Alipay app-pay request signed with the keys from Aop.Api.Config.
            // SdkExecute returns the signed order string in Body.
            Aop.Api.IAopClient client = new Aop.Api.DefaultAopClient("https://openapi.alipay.com/gateway.do", Aop.Api.Config.APPID, Aop.Api.Config.APP_PRIVATE_KEY, "json", "1.0", Aop.Api.Config.SIGNTYPE, Aop.Api.Config.ALIPAY_PUBLIC_KEY, Aop.Api.Config.CHARSET, false);
            var request = new Aop.Api.Request.AlipayTradeAppPayRequest();
            // The amount is the stored order price with two decimals, so 99.5 becomes "99.50", and
            // the payment expires after 30 minutes. OutTradeNo is produced from "0;" plus the
            // order id through Value.HexToByte.
            request.SetBizModel(new Aop.Api.Domain.AlipayTradeAppPayModel { Body = "购买课程" + order.content, Subject = order.content, TotalAmount = order.price.ToString("0.00"), ProductCode = "QUICK_MSECURITY_PAY", OutTradeNo = Value.HexToByte("0;" + order.id), TimeoutExpress = "30m" });
            request.SetNotifyUrl("https://api.recruit.example/AppPay/PeixunKecheng_notify_url.aspx");
            return client.SdkExecute(request).Body;
        }

        /// <summary>
        /// 课程订单信息（uid 为 0 时不限用户）：content 为课程名，contentValue 为课程 id；无则返回 null
        /// </summary>
        public zenlerixUserOrder GetOrderInfo(int orderid, int uid)
        {
            // @uid=0 turns off the user condition. Otherwise an order belonging to another user is
            // not found, and null is returned.
            return SqlHelper.GetModel<zenlerixUserOrder>(OrderCols + " where cxljdzj_id=@orderid and (@uid=0 or cxljdzj_uid=@uid)", new { orderid, uid });
        }

        /// <summary>
        /// 记录支付结果
        /// </summary>
        public int UpdateOrder(int orderid, int ispay, string outTradeNo, string tradeNo, int payType)
        {
            // Writes the payment state, both trade numbers and the pay type, and stamps paytime
            // with the database clock. Null trade numbers become empty strings. Returns affected
            // rows, which is 0 for an unknown order id.
            return SqlHelper.Execute("update jdzj_kechengorder set cxljdzj_ispay=@ispay,cxljdzj_outtradeno=@outTradeNo,cxljdzj_paynum=@tradeNo,cxljdzj_paytype=@payType,cxljdzj_paytime=now() where cxljdzj_id=@orderid",
                new { orderid, ispay, outTradeNo = outTradeNo ?? "", tradeNo = tradeNo ?? "", payType });
        }
    }
}
