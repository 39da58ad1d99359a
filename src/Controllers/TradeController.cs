/*
 * Returns the full trade list from LsfTradeBll wrapped in a TradeResult with status 10001, or
 * 30001 when the list is null or empty.
 */
using JDZJBLL;
using JDZJModel;
using System;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 行业管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class TradeController : ApiController
    {
        LsfTradeBll bll = new LsfTradeBll();

        /// <summary>
        /// 获取行业列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTradeList([FromBody] lsfTrade item)
        {
            // The posted item is never read; GetList takes no arguments, so every caller gets the
            // same list.
            var dataList = bll.GetList();
            if (dataList == null || dataList.Count <= 0)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            TradeResult result = new TradeResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = dataList;
            return Json(result);
        }
    }
}
