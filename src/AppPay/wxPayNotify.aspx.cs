/*
 * Passes each request to WxPayAPI's ResultNotify, built around this page, whose ProcessNotify does
 * all handling.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.HtmlControls;

using WxPayAPI;

namespace WebApi.AppPay
{
    public class wxPayNotify : Page
    {
        protected HtmlForm form1;

        protected void Page_Load(object sender, EventArgs e)
        {
            ResultNotify resultNotify = new ResultNotify(this);
            resultNotify.ProcessNotify();
        }
    }
}
