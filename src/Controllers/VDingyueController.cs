/*
 * Returns a user's subscription list. uid must be positive, the whole request goes to
 * LsfVDingyueBll.GetSelect, and the list comes back in a VDingyueResult with status 10001.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;
namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi=true)]
    public class VDingyueController : ApiController
    {
        LsfVDingyueBll bll = new LsfVDingyueBll();

        /// <summary>
        /// 订阅列表
        /// </summary>
        /// <param name="item">uid</param>
        /// <returns>订阅列表</returns>
        [HttpPost]
        public IHttpActionResult GetDingyueList([FromBody]ParaVDingyue item)
        {
            // Checked before the lookup, so a uid of 0 or -1 always gets 30001 and the business
            // layer is never called.
            if (item.uid <= 0)
                return Json(new Result { status = 30001, msg = "参数有误" });

            // The whole ParaVDingyue is passed to GetSelect, so every field it carries reaches the
            // business layer, not just uid.
            List<lsfVDingyue> resultlist = bll.GetSelect(item);
            // Null and empty both give 30002, the same code VComController uses for an unknown
            // company.
            if (resultlist == null || resultlist.Count <= 0)
                return Json(new Result { status = 30002, msg = "未查到数据" });

            VDingyueResult result = new VDingyueResult();
            result.status = 10001;
            result.msg = "ok";
            result.dataList = resultlist;
            return Json(result);
        }
    }
}
