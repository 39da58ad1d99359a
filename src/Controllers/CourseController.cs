/*
 * Serves the read side of online courses: the home-page list, paged lists, course categories,
 * details, levels, upgrade conditions, prices, per-grade counts and share text, plus a view-based
 * popularity update. Each action forwards its bound ParaKecheng or ParaKechengClass to a BLL
 * method and returns the result as JSON. No action in this controller carries LoginAuthToken. Most
 * results are KechengResult. The share text comes back as a ShareResult and the popularity update
 * as a bare int.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using Newtonsoft.Json;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 在线课程控制器
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class CourseController : ApiController
    {
        /// <summary>
        /// Static, so one YxKechengBll serves every request and thread for the life of the
        /// application domain. Any state it holds is shared and must handle concurrent calls.
        /// </summary>
        private static readonly YxKechengBll bll = new YxKechengBll();

        /// <summary>
        /// 获取首页课程列表
        /// </summary>
        /// <returns>ajinfo:aj其他课程/ai/ah课程介绍/ak学会汉语//ca词汇/du实用对话/gr根据语法练习汉语</returns>
        [HttpPost]
        public IHttpActionResult GetCourseOfIndex([FromBody] ParaKecheng item)
        {
            // Relays to GetCourseOfIndex, which decides what the list contains and how it is
            // grouped.
            KechengResult result = bll.GetCourseOfIndex(item);
            return Json(result);
        }

        /// <summary>
        /// 分页获取课程--（精品课程，其他课程）
        /// </summary>
        /// <returns>ajinfo:aj其他课程（数组）/ai/ah课程介绍/ak学会汉语//ca词汇/du实用对话/gr根据语法练习汉语</returns>
        [HttpPost]
        public IHttpActionResult GetCourseListByPage([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCourseListByPage(item);
            return Json(result);
        }

        /// <summary>
        /// 分页获取课程分类--(keChengClassify)
        /// </summary>
        /// <returns>list:aj其他课程（数组）/ai/ah课程介绍/ak学会汉语//ca词汇/du实用对话/gr根据语法练习汉语</returns>
        [HttpPost]
        public IHttpActionResult GetkechengClassListByPage([FromBody] ParaKechengClass item)
        {
            JDZJBLL.ZenlerixKechengClassBll classBll = new JDZJBLL.ZenlerixKechengClassBll();
            // Uses its own ZenlerixKechengClassBll, created fresh on each call instead of the
            // shared static BLL. The JSON shape is whatever GetkechengClassListByPage returns.
            return Json(classBll.GetkechengClassListByPage(item));          
        }        

        /// <summary> 
        /// 获取课程详情
        /// </summary>
        /// <returns>ajinfo:aj其他课程/ai/ah课程介绍/ak学会汉语//ca词汇/du实用对话/gr根据语法练习汉语</returns>
        [HttpPost]
        public IHttpActionResult GetCourseDetail([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCourseDetail(item);
            return Json(result);
        }

        /// <summary>
        /// 获取课程等级
        /// </summary>
        /// <returns>ajinfo:主键/kcdj等级</returns>
        [HttpPost]
        public IHttpActionResult GetCourseLevel([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCourseLevel(item);
            // The level, upgrade-condition and price lookups all take the same ParaKecheng; each
            // BLL method decides which of its fields matter.
            return Json(result);
        }

        /// <summary>
        /// 获取课程升级条件
        /// </summary>
        /// <returns>ajinfo:主键/gxly学习量</returns>
        [HttpPost]
        public IHttpActionResult GetCourseCounty([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCourseCounty(item);
            return Json(result);
        }

        /// <summary>
        /// 获取课程价格
        /// </summary>
        /// <returns>ajinfo:主键/price /price1(原价)/price2(vip1) /price3(vip2)</returns>
        [HttpPost]
        public IHttpActionResult GetCoursePrice([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCoursePrice(item);
            return Json(result);
        }

        /// <summary>
        /// 获取各个年级课程数量
        /// </summary>
        /// <returns>GrCount:根据语法练习汉语产品个数cazj/attm/plmj根据语法练习汉语（vip1）；QrCount:抢鲜学习；QxCount:青铜学习；QmCount:铂金学习；QkCount:白金学习；Attm1Count:attm/滚动班；Cazj1Count:cazj/冲刺班；Plmj1Count:plmj/尊享班
        /// HchyCount:返回课程量尤其华人</returns>
        [HttpPost]
        public IHttpActionResult GetCount([FromBody] ParaKecheng item)
        {
            KechengResult result = bll.GetCount(item);
            return Json(result);
        }

        /// <summary>
        ///获取课程分享内容
        /// </summary>
        /// <returns>wfinfo:标题/内容</returns>
        [HttpPost]
        public IHttpActionResult GetCourseFxInfo([FromBody] ParaKecheng item)
        {
            // Returns a ShareResult rather than a KechengResult.
            ShareResult result = bll.GetCourseFxInfo(item);
            return Json(result);
        }

        /// <summary>
        /// 根据浏览量更新课程最热类型
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateKponline([FromBody] ParaKecheng item)
        {
            int result = bll.UpdateKponline(item);
            // Json of an int writes a bare JSON number with no status/msg object, so clients read
            // the value directly.
            return Json(result);
        }
    }
}
