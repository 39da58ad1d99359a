/*
 * One POST action passes an encrypted payload to LsfTuiguangKeywordsBll.GetTgKeywords and returns
 * the resulting dictionary as the JSON body. All status and data fields come from the BLL.
 */
using JDZJBLL;
using JDZJModel;
using LsfComm;
using System.Collections.Generic;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 推广动态关键词管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class TuiguangKeywordsController : ApiController
    {
        LsfTuiguangKeywordsBll bll = new LsfTuiguangKeywordsBll();

        /// <summary>
        /// 获取推广动态关键词
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTgKeywords([FromBody] ParaEncrypt item)
        {
            Dictionary<string, object> data = new Dictionary<string, object>();
            // The posted item is forwarded untouched; no decoding or checks happen in this action.
            data = bll.GetTgKeywords(item);
            return Json(data);
        }
    }
}
