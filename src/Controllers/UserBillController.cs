/*
 * Exposes one POST endpoint, hidden from the API explorer, that hands the posted ParaEncrypt body
 * to LsfUserBillBll and returns its statistics result as JSON.
 */
using JDZJBLL;
using JDZJModel;
using System.Collections.Generic;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class UserBillController : ApiController
    {
        //用户服务费账单
        LsfUserBillBll bll = new LsfUserBillBll();

        
        [HttpPost]
        public IHttpActionResult GetRpoTjTongjiList([FromBody] ParaEncrypt item)
        {
            // The explicit cast throws InvalidCastException if the business call returns anything
            // other than this dictionary type.
            return Json<Dictionary<string, object>>((Dictionary<string, object>)bll.GetRpoTjTongjiList(item));
        }
    }
}
