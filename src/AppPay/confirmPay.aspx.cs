/*
 * Code-behind for the confirmPay Web Forms page, whose Page_Load handler does nothing.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WebApi.AppPay
{
    public partial class confirmPay : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
