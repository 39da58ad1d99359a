/*
 * A single [LoginAuthToken] POST action hands an encrypted payload to
 * LsfTuiguangRecordBll.AddTuiguangRecord and serializes the dictionary it returns. No validation
 * or status codes are produced in this controller.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 推广动态记录管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class TuiguangRecordController : ApiController
    {
        LsfTuiguangRecordBll bll = new LsfTuiguangRecordBll();

        /// <summary>
        /// 添加推广动态记录
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddTuiguangRecord([FromBody] ParaEncrypt item)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // Whatever keys AddTuiguangRecord puts in the dictionary become the response fields
            // unchanged.
            data = bll.AddTuiguangRecord(item);
            return Json(data);
        }
    }
}
