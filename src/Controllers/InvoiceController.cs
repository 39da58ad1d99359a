/*
 * Exposes 发票 endpoints for a paged list of issued invoices, a single invoice, and adding or
 * re-requesting one. Each passes an lsfInvoice body to LsfInvoiceBll and returns its
 * InvoiceResult. Only the two write actions carry LoginAuthToken, and the reads take uid straight
 * from the body.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 发票类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class InvoiceController : ApiController
    {
        private readonly LsfInvoiceBll bll = new LsfInvoiceBll();

        /// <summary>
        /// 已开具发票列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHasInvoiceListByPage([FromBody]lsfInvoice item)
        {
            InvoiceResult res = bll.GetHasInvoiceListByPage(item);
            return Json(res);
        }


        /// <summary>
        /// 获取发票信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetInvoiceInfo([FromBody]lsfInvoice item)
        {
            // The lookup gets uid and id as separate values rather than the whole item.
            InvoiceResult res = bll.GetInvoiceInfo(item.uid,item.id);
            return Json(res);
        }

            /// <summary>
            /// 添加发票
            /// </summary>
            /// <param name="item"></param>
            /// <returns></returns>
            [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddInvoice([FromBody]lsfInvoice item)
        {
            // The controller does no checks; the business layer fills in every status and message.
            InvoiceResult res = bll.AddInvoice(item);
            return Json(res);
        }

        /// <summary>
        /// 再次申请开票
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ReAddInvoice([FromBody]lsfInvoice item)
        {
            // ReAddInvoice is a separate business call from AddInvoice, reached with the same
            // lsfInvoice shape.
            InvoiceResult res = bll.ReAddInvoice(item);
            return Json(res);
        }
    }
}
