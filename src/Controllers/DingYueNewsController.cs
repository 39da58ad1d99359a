/*
 * Serves the 推送 list and counters and marks a message as read, all through LsfDingYueNewsBll with
 * lsfDingYueNews as the request body. Only the list endpoint has the login filter, and it replaces
 * the body's uid with the token user's id. The two count endpoints take uid from the body, and the
 * read-marking endpoint takes only a message id.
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
    /// 推送类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class DingYueNewsController : ApiController
    {
        private readonly LsfDingYueNewsBll bll = new LsfDingYueNewsBll();
        /// <summary>
        /// 获取推送列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetDingYueNewsList([FromBody] lsfDingYueNews item)
        {
            lsfUser u = GenerateToken.GetTokenModel("");
            item.uid = u.id;
            // Only a null result counts as no data. Any non-null result, even an empty page, is
            // serialized as returned.
            var result = bll.GetListByPage(item);
            if (result == null)
            {
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            }
            else
            {
                return Json(result);
            }
        }

        /// <summary>
        /// 获取推送数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetDingYueNewsCount([FromBody] lsfDingYueNews item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }

            int cnt = bll.GetCount(item);
            return Json(new Result() { status = 10001, msg = cnt.ToString() });
        }
        /// <summary>
        /// 获取未读推送数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUnreadDingYueNewsCount([FromBody] lsfDingYueNews item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }

            // Sets look to 0 whatever the client sent, so this count always queries with look = 0.
            item.look = 0;
            int cnt = bll.GetUnreadDingYueNewsCount(item);
            return Json(new Result() { status = 10001, msg = cnt.ToString() });
        }
        /// <summary>
        /// 标记推送已读
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult EditDingYueNewsLook([FromBody] lsfDingYueNews item)
        {
            if (item.id <= 0 )
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }

            // UpdateLook gets only the message id, with no uid. Zero or fewer affected rows
            // reports 30002.
            if (bll.UpdateLook(item.id) <= 0)
            {
                return Json(new Result() { status = 30002, msg = "修改失败" });
            }
            else
            {

                return Json(new Result() { status = 10001, msg = "修改成功" });
            }
        }
    }
}
