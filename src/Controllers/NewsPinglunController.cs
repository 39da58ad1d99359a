/*
 * Handles news comments: adding, deleting, paged listing, like toggling, the trending list and the
 * article-area comment list. Each action passes its lsfNewsPinglun body to one business object and
 * returns the result as JSON. The writes (add, delete, like toggle) carry [LoginAuthToken]; the
 * list actions are open.
 */
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using JDZJModel.Newtonsoft.Json;
using LsfAuthHelp;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 资讯评论控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewsPinglunController : ApiController
    {

        /// <summary>
        /// Every action here uses this one business object, rebuilt per request with the
        /// controller.
        /// </summary>
        private readonly LsfNewsPinglunBll bll = new LsfNewsPinglunBll();


        /// <summary>
        /// 添加评论
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddPinglunList([FromBody]lsfNewsPinglun item)
        {
            // The action is named AddPinglunList but calls Insert with a single comment entity.
            return Json(bll.Insert(item));
        }

        /// <summary>
        /// 删除评论
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelPinglun([FromBody]lsfNewsPinglun item)
        {
            // Deletion takes the whole comment entity. Which fields identify the comment is left
            // to DelPinglun.
            return Json(bll.DelPinglun(item));
        }

        /// <summary>
        /// 评论列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetPinglunListByPage([FromBody]lsfNewsPinglun item)
        {
            // Paging fields travel in the same lsfNewsPinglun entity used for writes.
            return Json(bll.GetNewsPinglunListByPage(item));
        }

        /// <summary>
        /// 点赞/取消点赞
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrCancelZan([FromBody]lsfNewsPinglun item)
        {
            // Toggles through LsfNewsPinglunBll with an lsfNewsPinglun body.
            // NewsPinglunZanController has a separate toggle using lsfNewsPinglunZan.
            return Json(bll.AddOrCancelZan(item));
        }

        /// <summary>
        /// 热议列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetReyiPinglunListByPage([FromBody]lsfNewsPinglun item)
        {
            // Trending list, a different query over the same entity type.
            return Json(bll.GetReyiPinglunListByPage(item));
        }

        /// <summary>
        /// 好文专区-评论列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHaowenPinglunListByPage([FromBody]lsfNewsPinglun item)
        {
            // Article-area comments come from their own BLL method, not from
            // GetNewsPinglunListByPage.
            return Json(bll.GetHaowenPinglunListByPage(item));
        }
    }
}
