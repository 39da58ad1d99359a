/*
 * Forwards order queries and actions to one LsfKechengOrderBll and returns its typed result as
 * JSON. Every action but GetYongjinNoticeList takes a ParaEncrypt body. Only GetYongjinListByPage
 * and GetYongjinNoticeList are marked LoginAuthToken; the other four actions carry no attribute.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using JDZJBLL;
using JDZJDAL;
using System.Net.Http.Headers;
using LsfComm;
using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class KechengOrderController : ApiController
    {
        private readonly LsfKechengOrderBll bll = new LsfKechengOrderBll();


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetYongjinListByPage(
            [FromBody]ParaEncrypt item)
        {
            KechengOrderResult2 result = bll.GetYongjinListByPage(item);
            return Json(result);
        }




        [HttpPost]
        public IHttpActionResult GetKechengOrderListByPage(
            [FromBody]ParaEncrypt item)
        {
            // Same body type and result type as GetYongjinListByPage, but without the
            // LoginAuthToken attribute.
            KechengOrderResult2 result = bll.GetKechengOrderListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetHasPayKechengOrderInfo(
            [FromBody]ParaEncrypt item)
        {
            KechengOrderResult2 result = bll.GetHasPayKechengOrderInfo(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult CancelKechengOrder(
            [FromBody]ParaEncrypt item)
        {
            // Cancelling answers with a plain Result rather than KechengOrderResult2, unlike the
            // list and info actions.
            Result result = bll.CancelKechengOrder(item);
            return Json(result);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetYongjinNoticeList()
        {
            // Takes no body, so the BLL builds this list without any request input.
            RadomOrderInfoResult result = bll.GetYongjinNoticeList();
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult PindanFxInfo(
            [FromBody]ParaEncrypt item)
        {
            ShareResult result = bll.PindanFxInfo(item);
            return Json(result);
        }


    }
}
