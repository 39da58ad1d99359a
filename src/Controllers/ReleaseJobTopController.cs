/*
 * Submits orders to pin a job post, forwarding each posted order to the business layer and
 * returning its result as JSON.
 */
using JDZJModel;
using LsfAuthHelp;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;

namespace WebApi.Controllers
{
    /// <summary>
    /// 置顶提交订单
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobTopController : ApiController
    {
        JDZJBLL.LsfReleaseJobTopBll bll = new JDZJBLL.LsfReleaseJobTopBll();

        /// <summary>
        /// 新增提交订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddJobTop([FromBody]lsfReleaseJobTop item)
        {

            // This action carries the login token attribute, but the V2 action below does not.
            return Json<JDZJModel.ReleaseJobTopResult>(bll.AddJobTop(item));

        }

        /// <summary>
        /// 新增却换成订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddJobTopV2([FromBody]lsfReleaseJobTop item)
        {
            // With no login token attribute, this V2 action can be reached without one, and it
            // calls its own business method rather than AddJobTop.
            return Json<JDZJModel.ReleaseJobTopResult>(bll.AddJobTopV2(item));
        }


    }
}
