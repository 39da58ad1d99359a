/*
 * Manages a temporary table of job-post records used for automatic pushes. It can query by filter
 * conditions, pinned job or refresh time, add or adjust a row when a job is published or edited,
 * and delete a row. Unlike the neighbouring job controllers, none of these actions carries the
 * login token attribute, so they run without it. Each action hands the posted record to the same
 * business object and returns its result as JSON.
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
    /// 发布职位临时表记录
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobTempController : ApiController
    {
        /// <summary>
        /// One business object serves all five actions, and none of them checks its input first.
        /// </summary>
        JDZJBLL.LsfReleaseJobTempBll bll = new JDZJBLL.LsfReleaseJobTempBll();

        /// <summary>
        /// 自动推送筛选条件获取置顶职位的刷新时间
        /// </summary>
        /// <param type="1：筛选条件 2：置顶职位ID 3：没有置顶更新联系方式的职位ID"></param>
        /// <param item="refreshTime:刷新时间 "></param>
        /// <param item="jobid:职位id"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetReleaseJobTempList([FromBody]JDZJModel.lsfReleaseJobTemp item)
        {
            // This action does not read the type field itself, so any value, including an unlisted
            // one, reaches the business layer untouched.
            return Json<JDZJModel.ReleaseJobTempResult>(bll.GetReleaseJobTempList(item));
        }

        /// <summary>
        /// 自动推送查询
        /// </summary>
        /// <param item="refreshTime:刷新时间 "></param>
        /// <param item="jobid:职位id"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetReleaseJobTempInfo([FromBody]JDZJModel.lsfReleaseJobTemp item)
        {
            // Unlike the list query, the type selector is not documented here, and the body is
            // forwarded whole.
            return Json<JDZJModel.ReleaseJobTempResult>(bll.GetReleaseJobTempInfo(item));
        }

        /// <summary>
        /// 发布或修改职位时新增临时自动推送临时表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddReleaseJobTemp([FromBody]JDZJModel.lsfReleaseJobTemp item)
        {
            // Callers choose between this action and EditReleaseJobTemp; this controller does not
            // check whether a row already exists for the job.
            return Json<JDZJModel.ReleaseJobTempResult>(bll.AddReleaseJobTemp(item));
        }

        /// <summary>
        /// 修改职位时调整临时自动推送临时表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult EditReleaseJobTemp([FromBody]JDZJModel.lsfReleaseJobTemp item)
        {
            // Any change the edit makes happens in the business layer, because this action only
            // forwards the record.
            return Json<JDZJModel.ReleaseJobTempResult>(bll.EditReleaseJobTemp(item));
        }

        /// <summary>
        /// 删除职位
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult DelReleaseJobTemp([FromBody]JDZJModel.lsfReleaseJobTemp item)
        {
            // The whole record is forwarded, so the business layer decides which of its fields
            // identify the row to remove.
            return Json<JDZJModel.ReleaseJobTempResult>(bll.DelReleaseJobTemp(item));
        }
    }
}
