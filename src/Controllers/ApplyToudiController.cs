/*
 * Routes resume-delivery operations from lsfApplyToudi POST bodies to the matching
 * LsfApplyToudiBll method. These operations are adding, marking as not interested, two existence
 * checks, accepting, refusing, paged listing and counting. The controller adds no validation or
 * status mapping: each action serialises the ApplyToudiResult it receives, so status codes and
 * messages come from the business layer. All eight actions are marked LoginAuthToken.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 投递管理
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class ApplyToudiController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 投递反馈业务处理
        /// </summary>
        private readonly LsfApplyToudiBll bll = new LsfApplyToudiBll();
        #endregion

        #region 投递管理
        /// <summary>
        /// 添加投递信息
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddApplyToudi([FromBody] lsfApplyToudi item)
        {
            // The body is passed on unchecked, so any required-field validation for a new delivery
            // happens inside AddApplyToudi.
            ApplyToudiResult modelR = bll.AddApplyToudi(item);
            return Json(modelR);
        }

        /// <summary>
        /// 标记为无意向
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddApplyToudiMore([FromBody] lsfApplyToudi item)
        {
            // Marking a delivery as not interested is handled entirely by AddApplyToudiMore, and
            // this action only relays its result.
            ApplyToudiResult modelR = bll.AddApplyToudiMore(item);
            return Json(modelR);
        }

        /// <summary>
        /// 是否已投递
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ExistApplyToudi([FromBody] lsfApplyToudi item)
        {
            // ExistApplyToudi and ExistApplyToudi2 take the same body and differ only in which
            // business method answers the question.
            ApplyToudiResult modelR = bll.ExistApplyToudi(item);
            return Json(modelR);
        }
        /// <summary>
        /// 是否已投递2
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ExistApplyToudi2([FromBody] lsfApplyToudi item)
        {
            ApplyToudiResult modelR = bll.ExistApplyToudi2(item);
            return Json(modelR);
        }

        /// <summary>
        /// 投递处理
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AcceptApplyToudi([FromBody] lsfApplyToudi item)
        {
            // Accept and refuse share the same body type and reply type, and the outcome is read
            // from the returned ApplyToudiResult's status.
            ApplyToudiResult modelR = bll.AcceptApplyToudi(item);
            return Json(modelR);
        }

        /// <summary>
        /// 投递拒绝
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult RefuseApplyToudi([FromBody] lsfApplyToudi item)
        {
            ApplyToudiResult modelR = bll.RefuseApplyToudi(item);
            return Json(modelR);
        }

        /// <summary>
        /// 获取投递列表
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetApplyToudiListByPage([FromBody] lsfApplyToudi item)
        {
            // Paging values travel inside item, and unlike the Bizre and Collection controllers,
            // no page defaults are applied here.
            ApplyToudiResult resultATI = bll.GetApplyToudiListByPage(item);

            return Json(resultATI);
        }

        /// <summary>
        /// 获取投递数
        /// </summary>
        /// <param name="item">lsfApplyToudi</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetApplyToudiCount([FromBody] lsfApplyToudi item)
        {
            // The count comes back wrapped in ApplyToudiResult, not as a Result with the number in
            // msg as in ApplyJobController.
            ApplyToudiResult countATI = bll.GetApplyToudiCount(item);

            return Json(countATI);
        }
        #endregion
    }
}
