/*
 * Lists, adds and removes blocked companies by handing each posted request to one business object
 * and returning its result as JSON. Adding and removing require a login token, while listing does
 * not. The controller itself does no validation.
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
    /// 屏蔽相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class XianzhiController : ApiController
    {
        /// <summary>
        /// One business object per controller instance serves all three actions.
        /// </summary>
        private readonly YbhXianzhiBll bll = new YbhXianzhiBll();

        /// <summary>
        /// 获取屏蔽企业列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetBlackListByPage([FromBody]ParaXianzhi item)
        {
            return Json(bll.GetBlackListByPage(item));
        }
        /// <summary>
        /// 增加屏蔽企业
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddBlackList([FromBody]ParaXianzhi item)
        {
            return Json(bll.AddBlackList(item));
        }
        /// <summary>
        /// 取消屏蔽企业
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult RemoveBlackList([FromBody]ParaXianzhi item)
        {
            return Json(bll.RemoveBlackList(item));
        }
    }
}
