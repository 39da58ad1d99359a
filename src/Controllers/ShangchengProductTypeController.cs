/*
 * Two public POST actions return the shop's product topic categories. Both pass their ParaEncrypt
 * body unchanged to LsfShangchengProductZuBll.
 */
using JDZJModel;
using JDZJBLL;
using System.Net.Http;
using System.Web.Http;
using Newtonsoft.Json.Linq;

namespace WebApi.Controllers
{
    /// <summary>
    /// ShangchengProductTypeController
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ShangchengProductTypeController : ApiController
    {
        /// <summary>
        /// The field is typed as the product-group business class, not a product-type class, and
        /// both actions call it.
        /// </summary>
        private JDZJBLL.LsfShangchengProductZuBll bll = new JDZJBLL.LsfShangchengProductZuBll();

        /// <summary>
        /// 获取全部商品专题类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetCategory1List([FromBody] ParaEncrypt item)
        {
            var re = bll.GetCategory1List(item);
            return Json(re);
        }

        /// <summary>
        /// 获取全部商品专题类型(新接口)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetCategory1List2([FromBody] ParaEncrypt item)
        {
            // A separate business method from GetCategory1List; the two actions share only the
            // request type and the pass-through shape.
            var re = bll.GetCategory1List2(item);
            return Json(re);
        }
    }
}
