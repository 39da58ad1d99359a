/*
 * Handles Alipay's asynchronous notifications for orders whose out_trade_no, after
 * ByteToHexToString, has three ';' fields. After the signature check, the numeric middle field
 * becomes the order number. TRADE_FINISHED or TRADE_SUCCESS goes to
 * ZenlerixUserOrderBll.PayIsFunishV4. The reply is "success" only when that call returns true;
 * other statuses, a false result or a malformed number all get "fail", and an empty post gets
 * nothing.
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
    public class zfbPayNotify : Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            Dictionary<string, string> sArray = GetRequestPost();
            if (sArray.Count != 0)
            {
                bool flag = Aop.Api.Util.AlipaySignature.RSACheckV1(sArray, Aop.Api.Config.ALIPAY_PUBLIC_KEY_ZFB, Aop.Api.Config.CHARSET, Aop.Api.Config.SIGNTYPE, false);

                if (flag)//验证成功
                {
                    //支付状态
                    string trade_status = Request.Form["trade_status"];
                    //支付宝交易号
                    String trade_no = Request.Form["trade_no"];
                    //订单编号
                    String dno = Request.Form["out_trade_no"];

                   
                    dno = ZenlerixComm.Value.ByteToHexToString(dno);
                    string[] parasarr = dno.Split(';');
                    
                    // E.g. "x;42;y" leaves dno as "42"; any other shape is answered "fail" at
                    // once.
                    if (parasarr.Length == 3)
                    {
                        if (ZenlerixComm.Value.ValueIsNumber(parasarr[1]))
                        {
                            dno = parasarr[1].ToString();
                        }
                        else
                        {
                            Response.Write("fail");
                            return;
                        }
                    }
                    else
                    {
                        Response.Write("fail");
                        return;
                    }

                    //订单金额
                    string total_amount = Request.Form["total_amount"];

                    #region 逻辑处理
                    ZenlerixUserOrderBll orderService = new ZenlerixUserOrderBll();
                    // trade stays false for unlisted statuses, so they are answered "fail" and
                    // Alipay resends them.
                    bool trade = false;
                    switch (trade_status)
                    {
                        case "TRADE_FINISHED":
                            // dno now holds only the order id, not the full trade number Alipay
                            // sent.
                            trade = orderService.PayIsFunishV4(dno, trade_no, total_amount, 1);

                            break;
                        case "TRADE_SUCCESS":
                            trade = orderService.PayIsFunishV4(dno, trade_no, total_amount, 1);

                            break;
                    }
                    #endregion

                    if (trade)
                    {
                        Response.Write("success");//请不要修改或删除
                    }
                    else
                    {
                        Response.Write("fail");//请不要修改或删除
                    }
                    
                }
                else
                {
                    //验证失败
                    Response.Write("fail");
                }
            }

        }


        /// <summary>
        /// Copies every posted field for the signature check; AllKeys names each field once, so Add
        /// never meets a duplicate.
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
