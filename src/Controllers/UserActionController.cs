/*
 * Forwards posted ParaUserAction data to YbhUserActionBll and returns each BLL result as JSON. The
 * actions record a single action, record offline data in two batch variants, or query hot actions.
 * The three write actions carry [LoginAuthToken]; GetHotListAction does not, and it passes only
 * item.top.
 */
using JDZJBLL;
using LsfAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using JDZJModel;

namespace WebApi.Controllers
{
    /// <summary>
    /// 用户动作管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class UserActionController : ApiController
    {
        YbhUserActionBll bll = new YbhUserActionBll();

        /// <summary>
        /// 增加动作
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult InsertAction([FromBody] ParaUserAction item)
        {
            return Json(bll.InsertAction(item));
        }

        /// <summary>
        /// 离线数据批量增加动作
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult InsertOffLineActions([FromBody] ParaUserAction item)
        {
            // Takes the same input type as InsertOffLineActions2; the two differ only in which BLL
            // method receives the item.
            return Json(bll.InsertOffLineActions(item));
        }
        /// <summary>
        /// 离线数据批量增加动作(2018-3-29更新)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult InsertOffLineActions2([FromBody] ParaUserAction item)
        {
            return Json(bll.InsertOffLineActions2(item));
        }

        /// <summary>
        /// 获取热门动作数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHotListAction([FromBody] ParaUserAction item)
        {           
            // Only top is read from the body; every other field of the item is ignored.
            return Json(bll.GetHotListAction(item.top));
        }
    }
}
