/*
 * Returns the full agent registration schedule list from the business layer; the action takes no
 * request input.
 */
using JDZJBLL;
using JDZJDAL;
using JDZJModel;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 代理商报名档期
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class WTimeController : ApiController
    {
        LsfWTimeBll wTimeBll = new LsfWTimeBll();
        /// <summary>
        /// 获取代理商报名档期列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetWTimeList()
        {
            List<lsfWTime> list = wTimeBll.GetList();
            // A null list and an empty one both yield the not-found status, so a success reply
            // always carries at least one item.
            if (list == null || list.Count <= 0) { return Json(new Result() { status = Status.SelectNull.GetHashCode(), msg = "未查到数据" }); }
            return Json(new WTimeResult() { status = Status.Success.GetHashCode(), msg = "ok", dataList = list });
        }

    }
}
