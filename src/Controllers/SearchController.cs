/*
 * Holds the site-wide and per-content search endpoints. Every action takes a ParaSearch body,
 * calls one method of a shared YbhSearchBll and returns that result as JSON. None checks its
 * input, carries LoginAuthToken or adds a status code. Paging, empty keywords and searches with no
 * match therefore behave exactly as the business methods make them behave. Adding a new search
 * means adding a business method and a matching one-line action here.
 */
using JDZJModel;
using LsfAuthHelp;
using log4net;
using System.Net.Http;
using System.Web.Http;

namespace WebApi.Controllers
{
    /// <summary>
    /// 全站搜索
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class SearchController : ApiController
    {
        /// <summary>
        /// One instance per controller instance, shared by all ten actions and never reassigned
        /// here.
        /// </summary>
        private JDZJBLL.YbhSearchBll bll = new JDZJBLL.YbhSearchBll();

        /// <summary>
        /// 全站搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult MultipleSearch([FromBody] ParaSearch item)
        {
            // Calls MultipleSearch2 on the business object, the same method the next action calls,
            // so both routes give identical results for the same body.
            return Json(bll.MultipleSearch2(item));
        }

        /// <summary>
        /// 全站搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult MultipleSearch2([FromBody] ParaSearch item)
        {
            return Json(bll.MultipleSearch2(item));
        }

        /// <summary>
        /// 新闻全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult NewsSearch([FromBody] ParaSearch item)
        {
            // From here on, each action maps to one search method named for its content type, news
            // in this case. Because they all share ParaSearch, a field added to it is seen by
            // every search.
            return Json(bll.NewsSearch(item));
        }

        /// <summary>
        /// 问答文章全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult WendaSearch([FromBody] ParaSearch item)
        {
            return Json(bll.WendaSearch(item));
        }

        /// <summary>
        /// 学堂文章全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult StudySearch([FromBody] ParaSearch item)
        {
            return Json(bll.StudySearch(item));
        }

        /// <summary>
        /// 视频搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult VideoSearch([FromBody] ParaSearch item)
        {
            return Json(bll.VideoSearch(item));
        }

        /// <summary>
        /// 职位全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult JobSearch([FromBody] ParaSearch item)
        {
            return Json(bll.JobSearch(item));
        }

        /// <summary>
        /// 企业全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult CompanySearch([FromBody] ParaSearch item)
        {
            return Json(bll.CompanySearch(item));
        }

        /// <summary>
        /// 单位全文搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult DanweiSearch([FromBody] ParaSearch item)
        {
            return Json(bll.DanweiSearch(item));
        }


        /// <summary>
        /// 招聘会搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult JobFairSearch([FromBody] ParaSearch item)
        {
            // Job fair search has the same shape: no checks, and the business result is passed
            // through unchanged.
            return Json(bll.JobFairSearch(item));            
        }
    }
}
