/*
 * Builds a signed Alipay app-pay order string for one stored order and writes it to the response
 * for the app to use. The "para" value is passed through ZenlerixComm.Value.ByteToHexToString and
 * split on '|' into a user id and an order id, and the order is loaded for that pair. Its type
 * picks the subject and body text, and the Alipay SDK signs the request with the configured app
 * key. When the parameter is missing, has the wrong shape, is not positive or matches no order,
 * nothing is written and the response stays empty.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;


using JALLARAModel;
using JDZJBLL;
using JDZJDAL;
using System.Web.Security;

namespace WebApi.AppPay
{
    public class IntegralRecharge : Page
    {
        /// <summary>
        /// Reads "para" through the Request indexer and returns an empty string when it is absent,
        /// so callers compare with "" rather than null.
        /// </summary>
        public String paras
        {
            get
            {
                if (Request["para"] != null)
                {
                    return Request["para"].ToString();
                }
                else
                    return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            // Only the first request runs the payment code; a postback writes nothing.
            if (!IsPostBack)
            {
                if (paras != "")
                {
                    //参数转换成可识别的字符串 

                    string[] parasarr = ZenlerixComm.Value.ByteToHexToString(paras).Split('|');

                    //验证：是否为两个参数
                    //userid|orderid
                    int uid = 0;
                    int orderid = 0;

                    // Exactly two fields are required, e.g. "12|345" gives uid 12 and orderid 345;
                    // any other count skips the payment.
                    if (parasarr.Length == 2)
                    {
                        uid = ZenlerixComm.dataConversion.FormateInt(parasarr[0], 0);
                        orderid = ZenlerixComm.dataConversion.FormateInt(parasarr[1], 0);

                        // A 0 in either field, as from an empty or unparsable part, stops here
                        // without output.
                        if (uid > 0 && orderid > 0)
                        {
                            zenlerixUserOrder orderModel = new ZenlerixUserOrderBll().GetOrderInfo(uid, orderid);
                            if (orderModel != null)
                            {
                                string orderTitle = "";
                                string orderBody = "";
                                // The trade number is "0;" plus the order id, passed through
                                // ZenlerixComm.Value.HexToByte. IntegralRecharge_notify_url splits
                                // it on ';', expects exactly two fields and reads the id from the
                                // second.
                                string orderNumber = ZenlerixComm.Value.HexToByte("0;" + orderModel.id);

                                // Types 1 and 2 look up a plan name with content converted to an
                                // int, and Convert.ToInt32 throws when content is not numeric.
                                // Types 3 and 4 embed content as a quantity, and any other type
                                // gets a generic label.
                                switch (orderModel.type)
                                {
                                    case 1:
                                        orderTitle = "购买会员";
                                        orderBody = "购买" + ZenlerixVIPInfo.GetValue3(Convert.ToInt32(orderModel.content)).Name;
                                        break;
                                    case 2:
                                        orderTitle = "购买续费会员";
                                        orderBody = "续费" + ZenlerixVIPInfo.GetValue3(Convert.ToInt32(orderModel.content)).Name;
                                        break;
                                    case 3:
                                        orderTitle = "购买积分";
                                        orderBody = "购买" + orderModel.content + "积分";
                                        break;
                                    case 4:
                                        orderTitle = "购买短信";
                                        orderBody = "购买" + orderModel.content + "短信";
                                        break;
                                    default:
                                        orderTitle = "其他消费";
                                        orderBody = "其他消费";
                                        break;
                                }


                                
                                //实例化客户端
                                Aop.Api.IAopClient client = new Aop.Api.DefaultAopClient("https://openapi.alipay.com/gateway.do", Aop.Api.Config.APPID, Aop.Api.Config.APP_PRIVATE_KEY, "json", "1.0", Aop.Api.Config.SIGNTYPE, Aop.Api.Config.ALIPAY_PUBLIC_KEY, Aop.Api.Config.CHARSET, false);
                                //实例化具体API对应的request类,类名称和接口名称对应,当前调用接口名称：alipay.trade.app.pay
                                Aop.Api.Request.AlipayTradeAppPayRequest request = new Aop.Api.Request.AlipayTradeAppPayRequest();
                                //SDK已经封装掉了公共参数，这里只需要传入业务参数。
                                Aop.Api.Domain.AlipayTradeAppPayModel model = new Aop.Api.Domain.AlipayTradeAppPayModel();
                                model.Body = orderBody;
                                model.Subject = orderTitle;
                                // The notify page later compares this text, as a decimal, with the
                                // total_amount Alipay reports.
                                model.TotalAmount = orderModel.price.ToString();
                                model.ProductCode = "QUICK_MSECURITY_PAY";
                                model.OutTradeNo = orderNumber;
                                // Alipay closes the trade if it is still unpaid after 30 minutes.
                                model.TimeoutExpress = "30m";
                                request.SetBizModel(model);
                                //节点地址
                                request.SetNotifyUrl("https://api.recruit.example/AppPay/IntegralRecharge_notify_url.aspx");

                                //这里和普通的接口调用不同，使用的是sdkExecute
                                Aop.Api.Response.AlipayTradeAppPayResponse response = client.SdkExecute(request);
                                Response.Write(HttpUtility.HtmlEncode(response.Body));
                            }
                        }
                    }
                }

            }

        }
    }
}
