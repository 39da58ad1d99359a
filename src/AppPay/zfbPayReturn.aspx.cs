/*
 * Handles the browser's return from Alipay, where every parameter arrives in the query string.
 * Those parameters are signature-checked, out_trade_no is passed through ByteToHexToString, and
 * the numeric middle field of three ';' fields becomes the order id. After a two-second pause,
 * ZenlerixUserOrderBll.PayIsFunishTongbuV4 decides the outcome. On true the browser is sent to
 * payResult.aspx with the original out_trade_no; otherwise a failure text is written. Each step is
 * logged through ZenlerixComm.LogNet.
 */
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Linq;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using JDZJBLL;
using JALLARAModel;

using System.Threading;

namespace WebApi.AppPay
{
    public class zfbPayReturn : Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            ZenlerixComm.LogNet.Log.WriteInfo("同步1：开始");
            Dictionary<string, string> sArray = GetRequestGet();
            ZenlerixComm.LogNet.Log.WriteInfo("同步2：sArray.Count=" + sArray.Count);

            // A request with no query parameters writes nothing.
            if (sArray.Count != 0)
            {
                //** 获取支付宝的通知返回参数，可参考技术文档中服务器异步通知参数列表 **//
                //非常重要，一定要做这个验证
                bool flag = Aop.Api.Util.AlipaySignature.RSACheckV1(sArray, Aop.Api.Config.ALIPAY_PUBLIC_KEY_ZFB, Aop.Api.Config.CHARSET, Aop.Api.Config.SIGNTYPE, false);
                ZenlerixComm.LogNet.Log.WriteInfo("同步3：flag=" + flag);

                if (flag)
                {
                        #region 逻辑处理 					
                        //支付宝交易号
                        String trade_no = Request.QueryString["trade_no"];
                        ZenlerixComm.LogNet.Log.WriteInfo("同步5：trade_no=" + trade_no);

                        //订单编号
                        String dno = Request.QueryString["out_trade_no"];
                        // dnoOut keeps the trade number as received, because payResult.aspx
                        // repeats the same ByteToHexToString and three-field split itself.
                        String dnoOut = dno;
                        ZenlerixComm.LogNet.Log.WriteInfo("同步6：out_trade_no=" + dno);

                        dno = ZenlerixComm.Value.ByteToHexToString(dno);
                        string[] parasarr = dno.Split(';');

                        if (parasarr.Length == 3)
                        {
                            if (ZenlerixComm.Value.ValueIsNumber(parasarr[1]))
                            {
                                dno = parasarr[1].ToString();
                                ZenlerixComm.LogNet.Log.WriteInfo("同步7：out_trade_no=" + dno);

                                string total_amount = Request.QueryString["total_amount"]; //订单金额
                                ZenlerixComm.LogNet.Log.WriteInfo("同步8：total_amount=" + total_amount);

                                // This blocks the request thread for 2000 ms before the order
                                // check.
                                Thread.Sleep(2000);//2秒
                                ZenlerixUserOrderBll orderService = new ZenlerixUserOrderBll();
                                if (orderService.PayIsFunishTongbuV4(dno, trade_no, total_amount))
                                {
                                    // Response.Redirect with one argument ends the response, so no
                                    // code after it runs.
                                    Response.Redirect("https://api.recruit.example/AppPay/payResult.aspx?orderNo=" + dnoOut);
                                }
                                else
                                {
                                    // The suffix "2" marks a failed order check, "1" a failed
                                    // signature, and no suffix a malformed trade number.
                                    Response.Write("同步验证失败2");
                                }
                            }
                            else
                            {
                                Response.Write("同步验证失败");
                            }
                        }
                        else
                        {
                            Response.Write("同步验证失败");
                        }

                        #endregion
                }
                else
                {
                    Response.Write("同步验证失败1");
                }
            }
        }

        /// <summary>
        /// 取得GET回来的数据
        /// </summary>
        /// <returns>所有的Request请求参数</returns>
        public Dictionary<string, string> GetRequestGet()
        {
            int i = 0;
            Dictionary<string, string> sArray = new Dictionary<string, string>();
            NameValueCollection coll;
            //Load Form variables into NameValueCollection variable.
            coll = Request.QueryString;

            // Get names of all forms into a string array.
            String[] requestItem = coll.AllKeys;

            // AllKeys lists each query name once, so Add never sees a duplicate key.
            for (i = 0; i < requestItem.Length; i++)
            {
                sArray.Add(requestItem[i], Request.QueryString[requestItem[i]]);
            }

            return sArray;
        }
    }
}
