/*
 * Returns one news record by id as JSON. Ids of zero or below get a parameter error, a missing
 * record gets a not-found status, and a found record is wrapped with a success status.
 */
using JDZJBLL;
using JDZJModel;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 职场头条(摘自新闻)相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class VNewsController : ApiController
    {
        private readonly LsfVNewsBll bll = new LsfVNewsBll();

        /// <summary>
        /// 获取新闻信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewsInfo([FromBody]ParaVNews item)
        {
            if (item.id <= 0) { return Json(new Result() { status = Status.ParamsError.GetHashCode(), msg = "参数有误" }); }
            
            lsfVNews model = bll.GetNewsInfo(item);
            // A null from the lookup is the only not-found case. The lookup receives the whole
            // request object, not just the id.
            if (model == null) { return Json(new Result() { status = Status.SelectNull.GetHashCode(), msg = "未查到数据" }); }
            
            return Json(new VNewsResult() { status = Status.Success.GetHashCode(), msg = "ok", data = model });
        }
    }
}
