/*
 * Two POST actions marked [LoginAuthToken] pass a posted lsfStow straight to the LsfStowBll
 * methods of the same names. Whatever those methods return is serialized as the response, with no
 * checks in this controller.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 动态收藏
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class StowController : ApiController
    {
        /// <summary>
        /// Shared by both actions; all input checks and response shaping happen inside the BLL
        /// calls.
        /// </summary>
        LsfStowBll bll = new LsfStowBll();

        /// <summary>
        /// 收藏或取消收藏动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrCancelStow([FromBody] lsfStow item)
        {
            return Json(bll.AddOrCancelStow(item));           
        }

        /// <summary>
        /// 获取收藏动态列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetShejiaoNewStowListByPage([FromBody] lsfStow item)
        {
            // The same lsfStow type carries the paging input here as it does the stow data above.
            return Json(bll.GetShejiaoNewStowListByPage(item));
        }

    }
}
