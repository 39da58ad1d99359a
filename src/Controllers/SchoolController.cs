/*
 * Three public POST actions for course data pass their lsfSchool body straight to LsfSchoolBll and
 * return the result as JSON. None of them validates input or carries LoginAuthToken, so no request
 * rule is applied in this controller.
 */
using JDZJModel;
using JDZJBLL;
using System.Net.Http;
using System.Web.Http;
using LsfAuthHelp;
using log4net;
using Newtonsoft.Json.Linq;

namespace WebApi.Controllers
{
    /// <summary>
    /// SchoolController
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class SchoolController : ApiController
    {
        private readonly LsfSchoolBll bll = new LsfSchoolBll();

        /// <summary>
        /// 获取学历课程互动列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetXueliCourseListByPage(lsfSchool item)
        {
            // This parameter has no [FromBody]. Web API binds a complex type such as lsfSchool
            // from the request body by default, so it receives the same JSON as the two actions
            // below.
            var re = bll.GetXueliCourseListByPage(item);

            return Json(re);
        }

        /// <summary>
        /// 获取课程详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetCourseDetail([FromBody] lsfSchool item)
        {
            var re = bll.GetCourseDetail(item);
            return Json(re);
        }

        /// <summary>
        /// 分享课程详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetCourseFxInfo([FromBody] lsfSchool item)
        {
            var re = bll.GetCourseFxInfo(item);
            return Json(re);
        }
    }
}
