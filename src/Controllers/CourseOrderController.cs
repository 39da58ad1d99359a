/*
 * Handles course orders: a paged order list, per-type totals, multi-delete, payment and Alipay
 * order-string creation. Each action forwards the bound body to a shared static YxlkechengOrderBll
 * and returns the result as JSON. Every action except GetOrderCount carries LoginAuthToken. Four
 * actions take yxlKechengOrder and return KechengOrderResult. GetZfbPayString instead takes
 * zenlerixUserOrder and returns UserOrderResult.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 在线课程订单
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CourseOrderController : ApiController
    {

        /// <summary>
        /// Static, so one instance is shared by all requests and threads for the lifetime of the
        /// application domain.
        /// </summary>
        private static readonly YxlkechengOrderBll bll = new YxlkechengOrderBll();
        /// <summary>
        /// 获取课程订单分页列表【0:其他课程：，1:，2:课程介绍，3:学会汉语，4:学会汉字，5:实用对话，6:根据语法练习汉语,7:其他课程vip1，8:学会汉语vip2，9:学会汉字vip3，10:实用对话vip3，11:根据语法练习汉语vip4】
        /// <para>cbsign:课程类型</para>
        /// <para>cbuid:个人id</para>
        /// <para>cbci:课程id</para>
        /// </summary>
        /// <returns>集合youxiaoG0/youxiaoGQr/youxiaoGQx/youxiaoGQm/youxiaoGQk/vipG0/vipGQr/vipGQx/vipGQm/vipGQk/yijinguoqi:已经过期过期</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetOrderListByPage([FromBody] yxlKechengOrder item)
        {
            KechengOrderResult result = bll.GetKechengListByPage(item);

            return Json(result);


        }

        /// <summary>
        /// 获取课程类型总数【1:其他课程：，2:，3:课程介绍，4:学会汉语，5:学会汉字，6:实用对话，7:根据语法练习汉语,8:其他课程vip1，9:学会汉语vip2，10:学会汉字vip3，
        /// 11:实用对话vip3，12:根据语法练习汉语vip4】
        /// <para>cbsign:课程类型</para>
        /// <para>cbuid:个人id</para>
        /// <para>cbci:课程id</para>
        /// </summary>
        /// <returns>jine</returns>
        [HttpPost]
        public IHttpActionResult GetOrderCount([FromBody] yxlKechengOrder item)
        {
            // This action has no LoginAuthToken attribute, unlike the other order actions.
            KechengOrderResult result = bll.GetKechengCount(item);

            return Json(result);


        }

        /// <summary>
        /// 删除多条记录
        /// </summary>
        /// <param name="item">"delid":"3366596,3365359"</param>
        /// <returns>提交成功/status=1</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DeleteOrderMore([FromBody] yxlKechengOrder item)
        {
            // DeleteKechengOrdeMore parses the id list and applies any further rules.
            KechengOrderResult result = bll.DeleteKechengOrdeMore(item);

            return Json(result);

        }
        /// <summary>
        /// 微信/支付宝/余额支付
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult PayOrder([FromBody] yxlKechengOrder item)
        {
            // One action covers every payment channel; KechengPayOrder makes the choice from
            // fields of the body.
            KechengOrderResult result = bll.KechengPayOrder(item);

            return Json(result);

        }

        /// <summary>
        /// 支付宝下单
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetZfbPayString([FromBody] zenlerixUserOrder item)
        {
            // Uses the general user-order model and result types rather than the course-order
            // ones.
            UserOrderResult result = bll.GetZfbPayString(item);

            return Json(result);

        }
    }
}
