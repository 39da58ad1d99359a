/*
 * Stores a left message sent by POST. It answers 30002 unless ypid is positive and lxr, phone and
 * content are all non-empty. It then URL-decodes lxr and content, saves through LsfLeavewordBll,
 * and answers 10001 or 30003 depending on the bool returned.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using JDZJBLL.Leaveword;
using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class LeavewordController : ApiController
    {
        private readonly LsfLeavewordBll bllLeaveword = new LsfLeavewordBll();


        [HttpPost]
        public IHttpActionResult AddLeaveword([FromBody] ParaLeaveword item)
        {
            if (item.ypid <= 0 || string.IsNullOrEmpty(item.lxr) || string.IsNullOrEmpty(item.phone) || string.IsNullOrEmpty(item.content))
            {
                Result result = new Result { status = 30002, msg = "参数有误" };
                return Json(result);
            }
            // phone is stored as sent, while lxr and content are decoded, so "hi%21" is stored as
            // "hi!". The emptiness check runs on the raw text, which means "%20" passes it and is
            // saved as a single space.
            bool bl = bllLeaveword.Insert(item.ypid, System.Web.HttpContext.Current.Server.UrlDecode(item.lxr),
                item.phone, System.Web.HttpContext.Current.Server.UrlDecode(item.content));
            if (bl)
            {
                Result result = new Result { status = 10001, msg = "提交成功" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 30003, msg = "提交失败" };
                return Json(result);
            }
        }
    }
}
