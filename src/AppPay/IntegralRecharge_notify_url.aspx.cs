/*
 * Handles Alipay's asynchronous payment notifications for orders created by IntegralRecharge.
 * Every posted form field is collected and checked against the Alipay public key. Then
 * out_trade_no is passed through ByteToHexToString and split on ';' to get the order id. For
 * TRADE_FINISHED or TRADE_SUCCESS, PayIsFunish records the payment and grants what the order
 * bought. A verified notification with a well-formed number is answered "success", a failed
 * signature "fail", and an empty post or a malformed number gets no text at all.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using JDZJBLL;
using JALLARAModel;

namespace WebApi.AppPay
{
    public class IntegralRecharge_notify_url : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> sArray = GetRequestPost();
            // An empty post has nothing to verify, so the response stays empty.
            if (sArray.Count != 0)
            {
                // The signature covers the whole parameter set, which is why GetRequestPost copies
                // every form field rather than selected ones.
                bool flag = Aop.Api.Util.AlipaySignature.RSACheckV1(sArray, Aop.Api.Config.ALIPAY_PUBLIC_KEY_ZFB, Aop.Api.Config.CHARSET, Aop.Api.Config.SIGNTYPE, false);

                if (flag)//验证成功
                {
                    //商户订单号
                    String out_trade_no = Request.Form["out_trade_no"];
                    //支付宝交易号
                    String trade_no = Request.Form["trade_no"];
                    string trade_status = Request.Form["trade_status"];
                    string total_amount = Request.Form["total_amount"];

                    // Exactly two fields with a numeric second one are accepted, e.g. "0;345"
                    // gives order 345; anything else returns before any reply is written.
                    string[] parasarr = ZenlerixComm.Value.ByteToHexToString(out_trade_no).Split(';');
                    int orderid;
                    if (parasarr.Length == 2)
                    {
                        if (ZenlerixComm.Value.ValueIsNumber(parasarr[1]))
                        {
                            orderid = Convert.ToInt32(parasarr[1]);
                        }
                        else
                        {
                            return;
                        }
                    }
                    else
                    {
                        return;
                    }

                    #region 逻辑处理
                    // Other statuses change nothing yet still reach the "success" reply below.
                    switch (Request.Form["trade_status"])
                    {
                        case "TRADE_FINISHED":
                            PayIsFunish(orderid, out_trade_no, trade_no, total_amount);
                            break;
                        case "TRADE_SUCCESS":
                            PayIsFunish(orderid, out_trade_no, trade_no, total_amount);
                            break;
                    }
                    #endregion
                    // Alipay keeps resending a notification until it receives exactly "success".
                    Response.Write("success");//请不要修改或删除
                }
                else//验证失败
                {
                    Response.Write("fail");
                }
            }


        }


        /// <summary>
        /// 支付完成以后
        /// </summary>
        public void PayIsFunish(int orderid, string out_trade_no, string trade_no, string total_amount)
        {
            // Settles one order. An order with ispay above 0 is skipped, so a repeated
            // notification grants nothing twice. The stored price must also equal the paid total
            // when both are read as decimals, e.g. "100" and "100.00" match.
            ZenlerixUserOrderBll zenlerixPayBLL = new ZenlerixUserOrderBll();
            try
            {
                //附值
                zenlerixUserOrder orderModel = zenlerixPayBLL.GetOrderInfo(orderid);

                if (orderModel != null)
                {
                    if (orderModel.ispay <= 0)
                    {
                        // A price mismatch leaves the order unchanged; a null or non-numeric total
                        // makes Convert.ToDecimal throw into the catch below.
                        if (Convert.ToDecimal(orderModel.price) == Convert.ToDecimal(total_amount))
                        {
                            int uid = orderModel.uid;
                            string content = orderModel.contentValue;
                            int state = 0; 
                            ZenlerixUserVipBll vipBll = new ZenlerixUserVipBll();
                            // Types 1, 2, 3, 4 and 6 each call UpdateOrder with a state. For 3, 4
                            // and 6 the state is 1 when the grant succeeds and 0 when it fails;
                            // type 1 passes the value from UpdateToNewPlans, and type 2 records 0
                            // without granting anything. Type 5 or any unlisted type does nothing.
                            switch (orderModel.type.ToString())
                            {
                                case "1":
                                    state = vipBll.UpdateToNewPlans(uid, Convert.ToInt32(content), orderid);
                                    zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, state, 1);
                                    break;
                                case "2":
                                    state = 0;
                                    zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, state, 1);
                                    break;
                                case "3":
                                    state = vipBll.AddCompanyVIPIntegral(uid, Convert.ToInt32(content)) ? 1 : 0;
                                    zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, state, 1);
                                    break;
                                case "4":
                                    state = vipBll.AddCompanyVIPSms(uid, Convert.ToInt32(content)) ? 1 : 0;
                                    zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, state, 1);
                                    break;
                                case "6":
                                    // Content is multiplied by 100 before crediting, e.g. "50"
                                    // credits 5000.
                                    state = vipBll.AddCompanyVIPQyMoney(uid, Convert.ToInt32(content) * 100) ? 1 : 0;
                                    zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, state, 1);
                                    break;
                                case "7":
                                    // Content has the form "resumeId|days", e.g. "88|7" gives
                                    // resume 88 for 7 days. Without a '|', ctArr[1] throws into
                                    // the catch. A zero in either part skips the update entirely.
                                    string[] ctArr = content.Split('|');
                                    int resumeId = ZenlerixComm.dataConversion.FormateInt(ctArr[0], 0);
                                    int days = ZenlerixComm.dataConversion.FormateInt(ctArr[1], 0);
                                    if (resumeId > 0 && days > 0)
                                    {
                                        new ZenlerixUserOrderBll().UpdateResumeTopOrder(orderid, 1, out_trade_no, trade_no, 1, uid, resumeId, days);
                                    }
                                    break;
                            }
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception still calls UpdateOrder, with state 0, the value a failed grant
                // records.
                zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, 0, 1);
            }
        }


        /// <summary>
        /// Copies every posted field into a dictionary. AllKeys names each field once, so Add never
        /// meets a duplicate; a repeated field arrives as one comma-joined value.
        /// </summary>
        public Dictionary<string, string> GetRequestPost()
        {
            int i = 0;
            Dictionary<string, string> sArray = new Dictionary<string, string>();
            NameValueCollection coll;
            //Load Form variables into NameValueCollection variable.
            coll = Request.Form;

            // Get names of all forms into a string array.
            String[] requestItem = coll.AllKeys;

            for (i = 0; i < requestItem.Length; i++)
            {
                sArray.Add(requestItem[i], Request.Form[requestItem[i]]);
            }

            return sArray;
        }
    }
}
