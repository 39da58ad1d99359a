/*
 * Returns the discounted pinning-day options for a user and location. The original action
 * validates uid and location, always asks the business layer for the first-time case, and maps a
 * null answer to status 30002. The V2 action takes a ParaEncrypt wrapper and returns a dictionary
 * built by the business layer.
 */
using JDZJModel;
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
    /// 置顶职位折扣表
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobTopZhekouController : ApiController
    {
        JDZJBLL.LsfReleaseJobTopZhekouBll bll = new JDZJBLL.LsfReleaseJobTopZhekouBll();

        /// <summary>
        /// 申请时间
        /// </summary>
        /// <param type="1:是第一次  2：已经置顶过了"></param>
        /// <param location="置顶位置 0：都不是 1：预约面试下的精选人才 2：预约面试下的职位推荐"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetZhekouDaysList([FromBody]JDZJModel.lsfReleaseJobTopZhekou item)
        {
            // Location 0 is allowed, since only negative values fail; uid must be positive.
            if (item.uid <= 0 || item.location < 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }
            // The type argument is fixed at 1 whatever the client sends, so this action never asks
            // for the already-pinned case.
            var model = bll.GetZhekouDaysList(item.uid, 1, item.location);
            if (model == null)
            {
                // A null result is the only case mapped to 30002; any non-null result is returned
                // as it is.
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "未查到数据" });
            }
            return Json<JDZJModel.ReleaseJobTopZhekouResult>(model);
        }

        /// <summary>
        /// 换成场景-申请时间
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetZhekouDaysListV2([FromBody]JDZJModel.ParaEncrypt item)
        {
            // No checks happen here; unpacking and validating the wrapper is left to the business
            // layer.
            return Json<Dictionary<string, Object>>(bll.GetZhekouDaysListV2(item));
        }
    }
}
