using JDZJModel;
using JDZJBLL;
using System.Net.Http;
using System.Web.Http;
using LsfAuthHelp;
using log4net;
using Newtonsoft.Json.Linq;

namespace WebApi.Controllers
{
    /// <summary>
    /// 加精订单相关
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ShejiaoNewsOrderController : ApiController
    {
        private readonly LsfShejiaoNewsOrderBll bll = new LsfShejiaoNewsOrderBll();

        /// <summary>
        /// 创建加精订单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddShejiaoNewsOrder([FromBody] lsfShejiaoNewsOrder item)
        {
            var model = bll.AddShejiaoNewsOrder(item);
            return Json(model);
        }

        /// <summary>
        /// 加精订单管理
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult GetShejiaoNewOrderListByPage([FromBody] lsfShejiaoNewsOrder item)
        {
            var model = bll.GetShejiaoNewOrderListByPage(item);
            return Json(model);
        }
		/// <summary>
        /// 加精订单管理(基于用户)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult GetShejiaoNewOrderListByPage2([FromBody] ParaShejiaoNews item)
        {
            var models = bll.GetShejiaoNewOrderListByPage2(item);
            return Json(models);
        }

        /// <summary>
        /// 修改支付状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult UpdateShejiaoNewsOrderPayment([FromBody] lsfShejiaoNewsOrder item)
        {
            return Json(bll.UpdateShejiaoNewsOrderPayment(item));
        }
    }
}
