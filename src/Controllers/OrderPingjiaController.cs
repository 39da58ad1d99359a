/*
 * Two POST actions hand a ParaEncrypt body to ZenlerixOrderPingjiaBll, one to add an order
 * evaluation and one to return the evaluation label list, and serialize the typed result
 * unchanged.
 */
using System.Web.Http;
using System.Web.Http.Description;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;

namespace WebApi.Controllers
{
    /// <summary>
    /// 企业对简历的订单评价
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class OrderPingjiaController : ApiController
    {
        private readonly ZenlerixOrderPingjiaBll bll = new ZenlerixOrderPingjiaBll();
        /// <summary>
        /// 评论订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddOrderPingjia([FromBody]ParaEncrypt item)
        {
            // No checks happen here; the Result the business layer builds, success or failure, is
            // the whole reply.
            Result jsonResult = bll.AddOrderPingjia(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 返回评价标签
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetPingjiaLabelList([FromBody]ParaEncrypt item)
        {
            PingjiaLabelResult jsonResult = bll.GetLabelList(item);
            return Json(jsonResult);
        }
    }
}
