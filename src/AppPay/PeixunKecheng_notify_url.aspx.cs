/*
 * Handles Alipay's asynchronous payment notifications for orders settled through
 * YxlkechengOrderBll. Posted fields are signature-checked, and the order id is read from the
 * second ';' field of out_trade_no after ByteToHexToString. TRADE_FINISHED or TRADE_SUCCESS calls
 * PayIsFunish, which only marks the order and grants nothing else. A verified, well-formed
 * notification is answered "success" and a bad signature "fail"; otherwise no text is written.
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
    public class PeixunKecheng_notify_url : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> sArray = GetRequestPost();
            if (sArray.Count != 0)
            {
                // Every posted field takes part in the check, matching what Alipay signed.
                bool flag = Aop.Api.Util.AlipaySignature.RSACheckV1(sArray, Aop.Api.Config.ALIPAY_PUBLIC_KEY_ZFB, Aop.Api.Config.CHARSET, Aop.Api.Config.SIGNTYPE, false);

                if (flag)//验证成功
                {
                    //商户订单号
                    String out_trade_no = Request.Form["out_trade_no"];
                    //支付宝交易号
                    String trade_no = Request.Form["trade_no"];
                    string trade_status = Request.Form["trade_status"];
                    string total_amount = Request.Form["total_amount"];

                    // Two fields with a numeric second are required, e.g. "0;57" gives order 57;
                    // otherwise the page returns with an empty reply.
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
                    // Unlisted statuses do nothing but are still answered "success" below.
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
                    // Alipay stops resending once this exact text arrives.
                    Response.Write("success");//请不要修改或删除
                }
                else//验证失败
                {
                    Response.Write("fail");
                }
            }


        }

        /// <summary>
        /// 取得POST回来的数据
        /// </summary>
        /// <returns>所有的Request请求参数</returns>
        public Dictionary<string, string> GetRequestPost()
        {
            int i = 0;
            Dictionary<string, string> sArray = new Dictionary<string, string>();
            NameValueCollection coll;
            //Load Form variables into NameValueCollection variable.
            coll = Request.Form;

            // Get names of all forms into a string array.
            String[] requestItem = coll.AllKeys;

            // AllKeys lists each name once, so Add never sees a duplicate key.
            for (i = 0; i < requestItem.Length; i++)
            {
                sArray.Add(requestItem[i], Request.Form[requestItem[i]]);
            }

            return sArray;
        }

        /// <summary>
        /// 支付完成以后
        /// </summary>
        public void PayIsFunish(int orderid, string out_trade_no, string trade_no, string total_amount)
        {
            // Loads the order with a second argument of 0. An order whose ispay is above 0, or
            // whose price differs from the paid total, is left as it is.
            YxlkechengOrderBll zenlerixPayBLL = new YxlkechengOrderBll();
            try
            {
                //附值
                zenlerixUserOrder orderModel = zenlerixPayBLL.GetOrderInfo(orderid, 0);

                if (orderModel != null)
                {
                    if (orderModel.ispay <= 0)
                    {
                        // The comparison is decimal, so "30" equals "30.00".
                        if (Convert.ToDecimal(orderModel.price) == Convert.ToDecimal(total_amount))
                        {
                            int uid = orderModel.uid;
                            string content = orderModel.contentValue;

                            zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, 1);
                        }
                    }
                }
            }
            catch (Exception)
            {
                // Any exception, such as from a non-numeric total_amount, leads to the same
                // UpdateOrder call as the matched-price path.
                zenlerixPayBLL.UpdateOrder(orderid, 1, out_trade_no, trade_no, 1);
            }
        }
    }
}
