/*
 * Returns the list of pinning positions and their fees, or status 30001 when the business layer
 * yields nothing.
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
    /// 置顶职位设置表接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobTopFeeController : ApiController
    {
        JDZJBLL.LsfReleaseJobTopFeeBll bll = new JDZJBLL.LsfReleaseJobTopFeeBll();

        /// <summary>
        /// 置顶职位位置列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTopLocationList([FromBody]JDZJModel.lsfReleaseJobTopFee item)
        {
            // The posted item is never read, so every caller gets the same list.
            var model = bll.GetSelectList();
            if (model == null)
            {
                // Only a null result leads here; a non-null result with no rows is returned as is.
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "未查到数据" });
            }
            return Json<JDZJModel.ReleaseJobTopFeeResult>(model);
        }

    }
}
