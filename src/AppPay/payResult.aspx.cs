/*
 * Shows the payment outcome for one order. orderNo is passed through ByteToHexToString and split
 * on ';'. When it has exactly three fields with a numeric middle one, the order's payNum, payTime
 * and payType are copied into public fields for the page markup. Otherwise those fields keep their
 * empty or zero defaults.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;


using JALLARAModel;
using JDZJBLL;

namespace WebApi.AppPay
{
    public class payResult : Page
    {
        public string orderId = "";
        public string payNum = "";
        public string payTime = "";
        public int payTypes = 0;
        protected HtmlForm form1;
        public string orderNo
        {
            get
            {
                if (Request["orderNo"] != null)
                {
                    return Request["orderNo"].ToString();
                }
                else
                    return "";
            }
        }

        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                if (orderNo != "")
                {
                    string[] parasarr = ZenlerixComm.Value.ByteToHexToString(orderNo).Split(';');

                    // E.g. "x;42;y" loads order 42; two fields, four fields or a non-numeric
                    // middle field show the defaults.
                    if (parasarr.Length == 3)
                    {
                        if (ZenlerixComm.Value.ValueIsNumber(parasarr[1]))
                        {
                            orderId = parasarr[1].ToString();
                            zenlerixUserOrder orderModel = new ZenlerixUserOrderBll().GetOrderInfo(Convert.ToInt32(orderId));
                            if (orderModel != null)
                            {
                                payNum = orderModel.payNum;
                                payTime = orderModel.payTime;
                                payTypes = orderModel.payType;
                            }
                        }
                    }
                }
            }
        }
    }
}
