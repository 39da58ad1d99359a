/*
 * Serves news, recruitment, job fair, article and campus hiring endpoints over two business
 * objects. The BLL in the News namespace handles paged news, recruitment, job fairs, articles and
 * campus hiring. YbhNewsBll handles the sectioned lists, details, publishing, review and study
 * pages. Almost every action passes its body straight to one method and returns the result as JSON
 * without checking it. GetNewsList and Ge500qiangtNewsList are the exceptions. Publishing, review,
 * job fair and recruitment edits, and all "My" campus hiring actions carry [LoginAuthToken]; the
 * rest do not.
 */
using System.Collections.Generic;
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using JDZJModel.Newtonsoft.Json;
using WebApi.Codes;
using JDZJModel.Newtonsoft.Json.Linq;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 资讯控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewsController : ApiController
    {

        /// <summary>
        /// Backs GetNewsList, the recruitment, job fair, lighthouse recruitment, campus hiring and
        /// article actions, and GetNewsByList.
        /// </summary>
        private readonly JDZJBLL.News.LsfNewsBll bll = new JDZJBLL.News.LsfNewsBll();
        /// <summary>
        /// Backs the paged section lists, news detail, publishing, review and the study area
        /// actions.
        /// </summary>
        private readonly YbhNewsBll ybhbll = new YbhNewsBll();

        /// <summary>
        /// 新闻资讯列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewsList([FromBody]ParaNews item)
        {
            //查询数据
            var list = bll.GetListByPage(item);
            // Only null is checked. An empty page comes back as returned by GetListByPage, not as
            // error 30001.
            if (list == null)
                return Json(new Result { status = 30001, msg = "未查到数据" });//错误码30001：未查到

            // The BLL result is serialized as it stands, not wrapped in NewTypeResult, so its
            // shape is whatever GetListByPage builds.
            return Json(list);
        }
        /// <summary>
        /// 教职工招聘 - 新版
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJiaozhigongZhaopinListByPage([FromBody]lsfNewsArea item)
        {
            // The list and detail actions both take an lsfNewsArea body. Which fields select the
            // page or the record is decided inside the BLL.
            return Json(bll.GetJiaozhigongZhaopinListByPage(item));
        }

        /// <summary>
        /// 教职工招聘详情 - 新版
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJiaozhigongZhaopinInfo([FromBody]lsfNewsArea item)
        {
            // Uses the same body type as the list action, so a client can reuse the area object
            // when it asks for one record.
            return Json(bll.GetJiaozhigongZhaopinInfo(item));
        }

        /// <summary>
        /// 部院合招聘 - 新版
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetJiaozhigongZhaopinListByPage([FromBody]lsfNewsArea item)
        {
            // Same input type as the teacher recruitment list but a separate BLL method, so the
            // two lists can filter differently.
            return Json(bll.ByjGetJiaozhigongZhaopinListByPage(item));
        }

        /// <summary>
        /// 资讯列表信息
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetNewsListByPage([FromBody]ParaNewsDetail item)
        {
            // General paged list from YbhNewsBll. ParaNewsDetail carries the paging and filter
            // fields for every section action below.
            return Json(ybhbll.GetNewsListByPage(item));
        }

        /// <summary>
        /// 资讯列表信息-首页用
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetNewsListByPage8([FromBody]ParaNewsDetail item)
        {
            // The three home page variants (8, 9, 10) differ only in which numbered BLL method
            // they call. The suffix is the sole link between action and query.
            return Json(ybhbll.GetNewsListByPage8(item));
        }

        /// <summary>
        /// 资讯列表信息-首页用
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetNewsListByPage9([FromBody]ParaNewsDetail item)
        {
            // Second home page variant, with the same input and pass-through as
            // GetNewsListByPage8.
            return Json(ybhbll.GetNewsListByPage9(item));
        }

        /// <summary>
        /// 资讯列表信息-首页用
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetNewsListByPage10([FromBody]ParaNewsDetail item)
        {
            // Third home page variant. Changing one numbered BLL method affects only the action
            // that calls it.
            return Json(ybhbll.GetNewsListByPage10(item));
        }

        /// <summary>
        /// 资讯列表-推荐区
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage([FromBody]ParaNewsDetail item)
        {
            // Each recommendation section action maps one to one onto a YbhNewsBll method with the
            // same name. Adding a section needs both a new action and a matching BLL method.
            return Json(ybhbll.GetRecommendNewsListByPage(item));
        }

        /// <summary>
        /// 【博导进校人留学】版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetNewsListByPage2([FromBody]ParaNewsDetail item)
        {
            // The unnumbered list and the numbered-2 recommendation list serve the same section
            // through different BLL methods.
            return Json(ybhbll.GetNewsListByPage2(item));
        }

        /// <summary>
        /// 【博导进校人留学】版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage2([FromBody]ParaNewsDetail item)
        {
            // Recommendation list for the same section as GetNewsListByPage2.
            return Json(ybhbll.GetRecommendNewsListByPage2(item));
        }

        /// <summary>
        /// -学校新闻版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage3([FromBody]ParaNewsDetail item)
        {
            // Sections 3 through 12 all share the ParaNewsDetail input. Only the method number
            // chooses the section.
            return Json(ybhbll.GetRecommendNewsListByPage3(item));
        }

        /// <summary>
        /// -院系之窗版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage4([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage4(item));
        }

        /// <summary>
        /// -人物访谈版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage5([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage5(item));
        }

        /// <summary>
        /// -奋斗者说版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage6([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage6(item));
        }

        /// <summary>
        /// -博士研究生工作坊版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage7([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage7(item));
        }

        /// <summary>
        /// -南湖清风版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage8([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage8(item));
        }

        /// <summary>
        /// -学习坊版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage9([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage9(item));
        }

        /// <summary>
        /// -学科文化版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage10([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage10(item));
        }

        /// <summary>
        /// -三农微讯版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage11([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage11(item));
        }

        /// <summary>
        /// -办学点&amp;分校动态版面
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetRecommendNewsListByPage12([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetRecommendNewsListByPage12(item));
        }

        /// <summary>
        /// 县市发展动态
        /// </summary>
        /// <returns></returns>
        /// <param name="item"></param>
        [HttpPost]
        public IHttpActionResult GetCountyNewsListByPage([FromBody]ParaNewsDetail item)
        {
            return Json(ybhbll.GetCountyNewsListByPage(item));
        }

        /// <summary>
        /// 资讯详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewDetail([FromBody]ParaNewsDetail item)
        {
            // The action is named GetNewDetail, but the BLL method is GetNewsDetail. Keep both
            // names when renaming either one.
            return Json(ybhbll.GetNewsDetail(item));
        }
        /// <summary>
        /// 发布资讯
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult Publish([FromBody]ParaNewsPublish item)
        {
            // Publish and PublishV2 take the same ParaNewsPublish body and differ only in the BLL
            // method they call.
            return Json(ybhbll.Publish(item));
        }

        /// <summary>
        /// 发布资讯，给前端传加密串
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult PublishV2([FromBody]ParaNewsPublish item)
        {
            // Kept beside Publish, so clients of either reply shape go on working.
            return Json(ybhbll.PublishV2(item));
        }

        /// <summary>
        /// 资讯详情推荐
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetRecommandNews([FromBody]ParaNewsDetail item)
        {
            // Recommendations for a detail page use the same ParaNewsDetail body as the detail
            // request, so one object can drive both calls.
            return Json(ybhbll.GetRecommandNews(item));
        }

        /// <summary>
        /// 审核发布
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult VerifyPublish([FromBody]ParaNewsDetail item)
        {
            // The action name VerifyPublish maps to ybhbll.Verify. Like publishing, it carries
            // [LoginAuthToken].
            return Json(ybhbll.Verify(item));
        }

        /// <summary>
        /// 院系学生学习区-积极为你找导师列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetStudyByPage([FromBody]ParaNews item)
        {
            // Takes ParaNews like GetNewsList but goes to YbhNewsBll, not the News BLL.
            return Json(ybhbll.GetStudyByPage(item));
        }

        /// <summary>
        /// 院系学生学习区-积极为你找导师详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetStudyDetail([FromBody]ParaNews item)
        {
            // Detail for the study area, using the same ParaNews body as its list.
            return Json(ybhbll.GetStudyDetail(item));
        }

        /// <summary>
        /// 双选会列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShuangxuanhuiListByPage([FromBody]ParaEncrypt obj)
        {
            // Job fair actions all take ParaEncrypt bodies. How the payload is read is left to the
            // BLL; the controller passes it unchanged.
            return Json(bll.GetShuangxuanhuiListByPage(obj));
        }

        /// <summary>
        /// 双选会详情
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShuangxuanhuiInfo([FromBody]ParaEncrypt obj)
        {
            // Public read with no [LoginAuthToken], like the job fair list.
            return Json(bll.GetShuangxuanhuiInfo(obj));
        }

        /// <summary>
        /// 新增双选会
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddShuangxuanhui([FromBody]ParaEncrypt obj)
        {
            // Adding and editing job fairs carry [LoginAuthToken], while listing and detail do
            // not.
            return Json(bll.AddShuangxuanhui(obj));
        }

        /// <summary>
        /// 编辑双选会
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditShuangxuanhui([FromBody]ParaEncrypt obj)
        {
            return Json(bll.EditShuangxuanhui(obj));
        }

        /// <summary>
        /// 灯塔招聘列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGongzhaoListByPage([FromBody]ParaEncrypt obj)
        {
            // Lighthouse recruitment follows the same pattern: public list and detail, and an edit
            // marked [LoginAuthToken].
            return Json(bll.GetGongzhaoListByPage(obj));
        }

        /// <summary>
        /// 灯塔招聘详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGongzhaoInfo([FromBody]ParaEncrypt obj)
        {
            return Json(bll.GetGongzhaoInfo(obj));
        }

        /// <summary>
        /// 编辑灯塔招聘
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditGongzhaoInfo([FromBody]ParaEncrypt obj)
        {
            // The only lighthouse recruitment write action.
            return Json(bll.EditGongzhaoInfo(obj));
        }

        /// <summary>
        /// 校招列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMyXiaozhaoListByPage([FromBody]ParaEncrypt obj)
        {
            // Unlike the public lists, even reading one's own campus hiring list carries
            // [LoginAuthToken].
            return Json(bll.GetMyXiaozhaoListByPage(obj));
        }

        /// <summary>
        /// 删除校招
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelMyXiaozhao([FromBody]ParaEncrypt obj)
        {
            // Deletion gets the body as is. Which record is removed, and under what conditions, is
            // decided in the BLL.
            return Json(bll.DelMyXiaozhao(obj));
        }

        /// <summary>
        /// 校招详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMyXiaozhaoInfo([FromBody]ParaEncrypt obj)
        {
            // Detail of an entry from the "My" campus hiring list, marked like the rest of that
            // group.
            return Json(bll.GetMyXiaozhaoInfo(obj));
        }

        /// <summary>
        /// 是否可以发布新的校招
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult CanOrNotPublishMyXiaozhao()
        {
            // This local variable hides the bll field, so the check runs on LsfUserVipBll and not
            // on the news BLL.
            var bll = new LsfUserVipBll();
            // No request body is read. The call gets no arguments from this action.
            return Json(bll.CanOrNotPublishMyXiaozhao());
        }

        /// <summary>
        /// 新增或编辑校招
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditMyXiaozhao([FromBody]ParaEncrypt obj)
        {
            // One endpoint covers both insert and update. The BLL decides which from the payload.
            return Json(bll.AddOrEditMyXiaozhao(obj));
        }

        /// <summary>
        /// 好文专区列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHaowenListByPage([FromBody]ParaNewsDetail obj)
        {
            // The article list takes ParaNewsDetail, but its detail action takes ParaEncrypt, so
            // clients build different bodies for the two.
            return Json(bll.GetHaowenListByPage(obj));
        }

        /// <summary>
        /// 好文专区详情
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHaowenInfo([FromBody]ParaEncrypt obj)
        {
            return Json(bll.GetHaowenInfo(obj));
        }

        /// <summary>
        /// 根据请求参数获取新闻列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewsByList([FromBody]lsfNews item)
        {
            // Shared with Ge500qiangtNewsList, which calls this same BLL method with the is500q
            // flag forced.
            return Json(bll.GetNewsByList(item));
        }
        /// <summary>
        /// 获取校招专区新闻详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXiaozhaoNewsInfo([FromBody]lsfNews item)
        {
            // Campus hiring news detail, using an lsfNews body like the list.
            return Json(bll.GetXiaozhaoNewsInfo(item));
        }
        /// <summary>
        /// 攀登TOP500强
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult Ge500qiangtNewsList([FromBody]lsfNews item)
        {
            // Overwrites any is500q value the client sent, so this endpoint always queries with
            // the flag set to 1. A missing body makes item null, and this assignment then throws.
            item.is500q = 1;
            // Same query as GetNewsByList, differing only in the forced flag.
            return Json(bll.GetNewsByList(item));
        }

        /// <summary>
        /// 校招推荐数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXiaozhaoTjList([FromBody]lsfNews item)
        {
            // Recommended campus hiring items, taking the same lsfNews body as the list actions.
            return Json(bll.GetXiaozhaoTjList(item));
        }

    }
}
