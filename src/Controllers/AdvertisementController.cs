/*
 * Exposes one POST endpoint that passes the ParaEncrypt body straight to the advertisement
 * business layer and returns its result as JSON, with no validation or status wrapping in the
 * controller.
 */
using JDZJBLL;
using JDZJModel;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 广告
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class AdvertisementController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 广告业务处理
        /// </summary>
        private readonly LsfAdvertisementBll bll = new LsfAdvertisementBll();
        #endregion

        #region 广告
        /// <summary>
        /// 获取广告列表V2
        /// </summary>
        /// <param name="item">ParaEncrypt</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetAdvListV2([FromBody] ParaEncrypt item)
        {
            // modelR is dynamic, so the response shape is set entirely by GetAdvList, and the
            // controller never inspects it.
            dynamic modelR = bll.GetAdvList(item);
            return Json(modelR);
        }
        #endregion
    }
}
