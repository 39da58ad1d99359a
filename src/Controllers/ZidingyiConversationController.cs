/*
 * Forwards POST requests about Zidingyi conversation entries to one
 * ZenlerixZidingyiConversationBll per request and returns each result as JSON. All seven actions
 * bind the body to ParaEncrypt and pass it on unread. Only GetJobZidingyiList carries
 * LoginAuthToken; the add, update, UpdatePx and delete actions have no attribute beyond HttpPost.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// Left out of ApiExplorer descriptions, while requests are still served.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ZidingyiConversationController : ApiController
    {
        /// <summary>
        /// Built per request together with the controller, so no state is kept between calls.
        /// </summary>
        private readonly ZenlerixZidingyiConversationBll bll = new ZenlerixZidingyiConversationBll();
        /// <summary>
        /// 新增常用语
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddZidingyiConversation([FromBody] ParaEncrypt item)
        {
            return Json(bll.AddZidingyiConversation(item));
        }
        /// <summary>
        /// 获取服务名称
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetZidingyiName([FromBody] ParaEncrypt item)
        {
            return Json(bll.GetZidingyiName(item));
        }
        /// <summary>
        /// 获取服务名称列表
        /// </summary>
        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetJobZidingyiList([FromBody] ParaEncrypt item)
        {
            // The only action in this controller marked LoginAuthToken.
            return Json(bll.GetJobZidingyiList(item));
        }
        /// <summary>
        /// 获取回复内容
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddConversation([FromBody] ParaEncrypt item)
        {
            return Json(bll.AddConversation(item));
        }
        /// <summary>
        /// 修改常用语
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdateZidingyiConversationn([FromBody] ParaEncrypt item)
        {
            return Json(bll.UpdateZidingyiConversationn(item));
        }
        /// <summary>
        /// 修改排序
        /// </summary>
        [HttpPost]
        public IHttpActionResult UpdatePx([FromBody] ParaEncrypt item)
        {
            // UpdatePx receives the whole ParaEncrypt body; the controller itself does not read
            // any ordering values.
            return Json(bll.UpdatePx(item));
        }
        /// <summary>
        /// 删除常用语
        /// </summary>
        [HttpPost]
        public IHttpActionResult DeleteChangyongyu([FromBody] ParaEncrypt item)
        {
            // Deletion has no LoginAuthToken attribute, and the body goes straight to
            // DeleteChangyongyu.
            return Json(bll.DeleteChangyongyu(item));
        }
    }
}
