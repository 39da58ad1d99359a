/*
 * On first load, the page puts the kcid query value into a hidden field. When a paras token
 * resolves to a user with a positive id, it records that id in session. fxparas goes into another
 * hidden field, and ly into session. Postbacks skip all of this.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using LsfComm;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;

namespace WebApi.page.jineng
{
    public partial class kcView : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
            if (!IsPostBack)
            {
                int kcid = dataConversion.FormateInt(Request["kcid"],0);
                hf_kcId.Value = kcid.ToString();
                string paras = Request["paras"] == null ? "" : Request["paras"].ToString();
                if (paras!="")
                { 
                    lsfUser user = LsfAuthHelp.GenerateToken.GetTokenModel(paras);
                    int uid = user == null ? 0 : user.id;
                    if (uid > 0)
                    {
                        // Stored as a string; serviceInterface.AddKechengOrder later reads this
                        // user_id as the order's uid.
                        Session["user_id"] = uid.ToString();
                    }
                }
                string fxparas = Request["fxparas"] == null ? "" : Request["fxparas"].ToString();
                if (fxparas != "")
                {
                    hf_fxparas.Value = fxparas;
                }

                string ly = Request["ly"] == null ? "" : Request["ly"].ToString();
                if (ly!="")
                { 
                    // Empty ly values leave any earlier session value in place.
                    Session["ly"] = ly;
                }
                
            }
        }
    }
}
