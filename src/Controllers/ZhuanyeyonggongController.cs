/*
 * Exposes POST endpoints for Shangcheng product groups, products, types, scores, Yp listings and
 * orders, and returns each business-layer result as JSON. Every action binds the body directly to
 * a model type, except AddShangchengProductOrderPingjia, which takes ParaEncrypt. Only
 * GetShangchengProductZuListByPage and GetproductZuSelect use the static bll field. Every other
 * action creates its own business object in a local named bll that hides that field. The four
 * order actions, AddOrder, GetOrderListByPage, GetOrderInfo and UpdateOrderlist, carry
 * LoginAuthToken, and none of the others do.
 */
using JDZJBLL;
using JALLARAModel;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using ZenlerixAuthHelp;

namespace WebApi.Controllers 
{
    /// <summary>
    /// Hidden from ApiExplorer output; routing is unaffected.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ZhuanyeyonggongController : ApiController
    {
        /// <summary>
        /// Static, so a single instance is created when the type initializes and is shared by every
        /// request. Concurrent requests can therefore call into the same
        /// ZenlerixShangchengProductZuBll at once.
        /// </summary>
        private static readonly ZenlerixShangchengProductZuBll bll = new ZenlerixShangchengProductZuBll();
        /// <summary>
        /// 商城=》划分列表-父级/child   （productcatid产品类型）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShangchengProductZuListByPage([FromBody] zenlerixShangchengProductZu item)
        {
            // Uses the shared static instance, as GetproductZuSelect below also does.
            return Json(bll.GetShangchengProductZuListByPage(item));
        }

        /// <summary>
        /// 商城版块三级下拉列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetproductZuSelect([FromBody] zenlerixShangchengProductZu item)
        {
            return Json(bll.GetproductZuSelect(item));
        }

        /// <summary>
        /// 获取产品规格
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetProAttribute([FromBody] zenlerixShangchengProduct item)
        {
            // This local bll hides the static field of the same name for the rest of the method,
            // so the product business class is used here, not the group one.
            var bll = new ZenlerixShangchengProductBll();
            return Json(bll.GetProAttribute(item));
        }

        /// <summary>
        /// 特惠产品列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GettjproductZuList([FromBody] zenlerixShangchengProductZu item)
        {
            // Creates a fresh ZenlerixShangchengProductZuBll instead of using the static one, so
            // this call shares nothing with the two group actions above.
            var bll = new ZenlerixShangchengProductZuBll();
            return Json(bll.GettjproductZuList(item));
        }

        /// <summary>
        /// 产品列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShangchengScoreList([FromBody] zenlerixShangchengProductScore item)
        {
            var bll = new ZenlerixShangchengProductScoreBll();
            return Json(bll.GetShangchengScoreList(item));
        }

        /// <summary>
        /// 产品类型列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTypeList([FromBody] zenlerixShangchengProductType item)
        {
            var bll = new ZenlerixShangchengProductTypeBll();
            return Json(bll.GetTypeList(item));
        }

        /// <summary>
        /// 产品下单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrder([FromBody] zenlerixOrderlist item)
        {
            // Order creation carries LoginAuthToken, and the body binds directly to
            // zenlerixOrderlist and reaches AddOrder unchanged.
            var bll = new ZenlerixOrderlistBll();
            return Json(bll.AddOrder(item));
        }
        /// <summary>
        /// 列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShangchengYpListByPage([FromBody] zenlerixShangchengYp item)
        {
            // No LoginAuthToken here; a new ZenlerixShangchengYpBll is built for this call.
            var bll = new ZenlerixShangchengYpBll();
            return Json(bll.GetShangchengYpListByPage(item));
        }

        /// <summary>
        /// 订单列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetOrderListByPage([FromBody]zenlerixOrderlist item)
        {
            var bll = new ZenlerixOrderlistBll();
            return Json(bll.GetOrderListByPage(item));
        }
        /// <summary>
        /// 订单详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetOrderInfo([FromBody]zenlerixOrderlist item)
        {
            var bll = new ZenlerixOrderlistBll();
            return Json(bll.GetOrderInfo(item));
        }
        /// <summary>
        /// 方式评价
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddShangchengProductOrderPingjia([FromBody] ParaEncrypt obj)
        {
            // The only action in this controller that takes ParaEncrypt, and it carries no
            // LoginAuthToken attribute.
            var bll = new ZenlerixShangchengProductScoreBll();
            return Json(bll.AddShangchengProductOrderPingjia(obj));
        }
        /// <summary>
        /// 订单改成可用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateOrderlist([FromBody]zenlerixOrderlist item)
        {
            var bll = new ZenlerixOrderlistBll();
            // Passes the full zenlerixOrderlist body on; which fields matter is decided inside
            // UpdateOrderlist, not here.
            return Json(bll.UpdateOrderlist(item));
        }

    }
}
