/*
 * Returns the whole list from LsfMinZuBll.GetList over POST, with no input. The reply is a
 * MinZuResult with status 10001 and msg "ok", or a plain Result with 30001 when the list is null
 * or empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;
using WebApi.Common;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class MinZuController : ApiController
    {
        private readonly LsfMinZuBll minZuBll = new LsfMinZuBll();


        [HttpPost]
        public IHttpActionResult GetMinZuList()
        {
            List<lsfMinZu> list;
            list = minZuBll.GetList();
            // Null and empty lists get the same 30001 reply, so a client cannot tell a failed read
            // from an empty table.
            if (list == null || list.Count <= 0)
            {
                Result result = new Result { status = 30001, msg = "未查到数据" };
                return Json(result);
            }
            MinZuResult minZuResult = new MinZuResult();
            minZuResult.status = 10001;
            minZuResult.msg = "ok";
            minZuResult.dataList = list;
            return Json(minZuResult);
        }


    }
}
