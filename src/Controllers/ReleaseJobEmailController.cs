/*
 * Lets a caller add or delete the mailbox addresses that receive messages about pinned job posts.
 * Each authenticated POST action passes the posted body straight to one business object and
 * returns its result as JSON, with no checks of its own.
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
    /// 置顶职位要发邮件接受信息的邮箱的api接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobEmailController : ApiController
    {
        JDZJBLL.LsfReleaseJobEmailBll bll = new JDZJBLL.LsfReleaseJobEmailBll();

        /// <summary>
        /// 删除邮箱
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult DelReleaseJobEmail([FromBody]JDZJModel.lsfReleaseJobEmail item)
        {
            // The body is not validated here, so an empty or null record reaches the business
            // layer as it is.
            return Json<JDZJModel.ReleaseJobEmailResult>(bll.DelReleaseJobEmail(item));
        }

        /// <summary>
        /// 新增置顶邮箱
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddReleaseJobEmail([FromBody]JDZJModel.lsfReleaseJobEmail item)
        {
            // Adding and deleting call separate business methods but return the same result type.
            return Json<JDZJModel.ReleaseJobEmailResult>(bll.AddReleaseJobEmail(item));
        }
    }
}
