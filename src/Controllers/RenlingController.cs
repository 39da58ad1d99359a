/*
 * Lets an HR user claim an account. The authenticated POST action forwards a ParaEncrypt wrapper
 * to the business layer and returns its dictionary as JSON.
 */
using JDZJBLL;
using LsfAuthHelp;
using System;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;

namespace WebApi.Controllers
{
    /// <summary>
    /// 认领
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class RenlingController : ApiController
    {
        /// <summary>
        /// Because this field is static, one business object serves every request, so any state it
        /// keeps is shared by concurrent requests.
        /// </summary>
        private static LsfRenlingBll bll = new LsfRenlingBll();



        /// <summary>
        /// hr认领账号-新
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddRenling(JDZJModel.ParaEncrypt obj)
        {
            return Json<Dictionary<string, Object>>(bll.AddRenling(obj));

        }

    }
}
