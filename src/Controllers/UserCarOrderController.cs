/*
 * Three POST endpoints, hidden from the API explorer, pass a posted lsfUserCarOrder to
 * LsfUserCarOrderBll and return its UserCarOrderResult as JSON: a paged list for a service
 * station, a paged list for an individual, and an update of the processing state.
 */
using JDZJBLL;
using JDZJModel;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 车办理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class UserCarOrderController : ApiController
    {
        /// <summary>
        /// The controller builds its own business object, and Web API creates a controller per
        /// request, so requests do not share one.
        /// </summary>
        private readonly LsfUserCarOrderBll bll = new LsfUserCarOrderBll();

        #region----服务站查询车单

        [HttpPost]
        public IHttpActionResult GetListByPage([FromBody]lsfUserCarOrder item)
        {
            return Json<UserCarOrderResult>(bll.GetListByPage(item));
        }
        #endregion

        #region----个人查询车单

        [HttpPost]
        public IHttpActionResult GetGrListByPage([FromBody] lsfUserCarOrder item)
        {
            return Json<UserCarOrderResult>(bll.GetGrListByPage(item));
        }
        #endregion

        #region----服务站更新车单处理状态

        /// <summary>
        /// 更新车单处理状态
        /// </summary>
        [HttpPost]
        public IHttpActionResult SetDealState([FromBody]lsfUserCarOrder item)
        {
            return Json<UserCarOrderResult>(bll.SetDealState(item));
        }
        #endregion
 
    }
}
