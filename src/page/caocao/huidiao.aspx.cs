/*
 * Page code-behind whose Page_Load is empty, so loading the page runs no server-side logic of its
 * own.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LsfComm;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;

namespace WebApi.page.caocao
{
    public partial class huidiao : System.Web.UI.Page
    {

        protected void Page_Load(object sender, EventArgs e)
        {

        }
    }
}
