/*
 * Covers social posts and short 说说 updates: paged lists, details, adding and deleting. It also
 * serves the list and right-side menu data for company, school and public-institution pages. Each
 * of the twenty-two actions hands its body to the single LsfShejiaoNewsBll instance and returns
 * the result as JSON, with no checks of its own. Three body types are used: ParaShejiaoNews for
 * the post actions, lsfShejiaoNews for the nearby list, and ParaEncrypt for the 说说 and page
 * actions. LoginAuthToken sits on five actions: the two adds, the two deletes and one list read.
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
    /// ShejiaoNewsController
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ShejiaoNewsController : ApiController
    {
        /// <summary>
        /// The only business object here, named bllShejiaoNews rather than bll; all twenty-two
        /// actions use it.
        /// </summary>
        private readonly LsfShejiaoNewsBll bllShejiaoNews = new LsfShejiaoNewsBll();

        /// <summary>
        /// 动态资讯列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShejiaoNewListByPage([FromBody] ParaShejiaoNews item)
        {
            // A public paged list. Paging values and any filters travel in ParaShejiaoNews and are
            // not read in this controller.
            var models = bllShejiaoNews.GetShejiaoNewListByPage(item);
            return Json(models);
        }

        /// <summary>
        /// 添加资讯
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddShejiaoNew([FromBody] ParaShejiaoNews item)
        {
            // Login-guarded. No field of the body is read here, so author and content handling is
            // left to AddShejiaoNew.
            var model = bllShejiaoNews.AddShejiaoNew(item);
            return Json(model);
        }

        /// <summary>
        /// 资讯详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShejiaoNewsInfo([FromBody] ParaShejiaoNews item)
        {
            var model = bllShejiaoNews.GetShejiaoNewsInfo(item);
            return Json(model);
        }

        /// <summary>
        /// 删除社交动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult DelShejiao([FromBody] ParaShejiaoNews item)
        {
            // The body goes to DelShejiao as received; beyond the LoginAuthToken attribute, this
            // controller adds nothing.
            var model= bllShejiaoNews.DelShejiao(item);
            return Json(model);
        }

        /// <summary>
        /// 附近圈子列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetFujinList([FromBody] lsfShejiaoNews item)
        {
            // This is the only action that binds the entity type lsfShejiaoNews instead of a Para
            // request type.
            var model = bllShejiaoNews.GetFujinList(item);
            return Json(model);
        }

        /// <summary>
        /// 批量获取自媒体文章
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShejiaoNewListByIds([FromBody] ParaShejiaoNews item)
        {
            // The ids to fetch travel inside ParaShejiaoNews; this action neither parses nor
            // counts them.
            var model = bllShejiaoNews.GetShejiaoNewListByIds(item);
            return Json(model);
        }

        /// <summary>
        /// 获取公司关注的自媒体列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetGuanzhuShejiaoNewListByPage([FromBody] ParaShejiaoNews item)
        {
            // A paged list of self-media posts followed by a company, per its summary. Which
            // company is decided only by what the body carries.
            var model = bllShejiaoNews.GetGuanzhuShejiaoNewListByPage(item);
            return Json(model);
        }

        /// <summary>
        /// 发说说
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddShuoshuoNew([FromBody] ParaEncrypt item)
        {
            // Posting a 说说 uses ParaEncrypt, the same request type as the other 说说 and page
            // actions, not ParaShejiaoNews.
            var model = bllShejiaoNews.AddShuoshuoNew(item);
            return Json(model);
        }

        /// <summary>
        /// 动态资讯惠圈列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult GetShejiaoNewsList([FromBody] ParaShejiaoNews item)
        {
            // Unlike the public paged list above, this list read carries LoginAuthToken; it is the
            // only read in this controller that does.
            var models = bllShejiaoNews.GetShejiaoNewsList(item);
            return Json(models);
        }

        /// <summary>
        /// 说说动态列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShuoshuoNewListByPage([FromBody] ParaEncrypt item)
        {
            // A public paged 说说 list; its paging fields live in ParaEncrypt.
            var models = bllShejiaoNews.GetShuoshuoNewListByPage(item);
            return Json(models);
        }

        /// <summary>
        /// 说说右侧菜单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShuoshuoNewMenu([FromBody] ParaEncrypt item)
        {
            // The 说说 page's list and menu are separate actions, so each is fetched with its own
            // request.
            var models = bllShejiaoNews.GetShuoshuoNewMenu(item);
            return Json(models);
        }

        /// <summary>
        /// 企业动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetQyZhuyeListByPage([FromBody] ParaEncrypt item)
        {
            // The company page list, paired with the two menu actions below.
            var models = bllShejiaoNews.GetQyZhuyeListByPage(item);
            return Json(models);
        }
        /// <summary>
        /// 企业动态右侧菜单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetQyZhuyeMenu([FromBody] ParaEncrypt item)
        {
            var models = bllShejiaoNews.GetQyZhuyeMenu(item);
            return Json(models);
        }
        /// <summary>
        /// 企业动态右侧菜单v2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetQyZhuyeMenuV2([FromBody] ParaEncrypt item)
        {
            // V2 calls its own business method, GetQyZhuyeMenuV2. The first menu action stays in
            // place with the same ParaEncrypt input.
            var models = bllShejiaoNews.GetQyZhuyeMenuV2(item);
            return Json(models);
        }

        /// <summary>
        /// 学校动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetSchoolZhuyeListByPage([FromBody] ParaEncrypt item)
        {
            var models = bllShejiaoNews.GetSchoolZhuyeListByPage(item);
            return Json(models);
        }
        /// <summary>
        /// 学校动态 V12
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetSchoolZhuyeListByPageV12([FromBody] ParaEncrypt item)
        {
            // School pages have a base and a V12 variant for both the list and the menu, and each
            // variant calls its own matching business method.
            var models = bllShejiaoNews.GetSchoolZhuyeListByPageV12(item);
            return Json(models);
        }
        /// <summary>
        /// 学校动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetSchoolZhuyeMenu([FromBody] ParaEncrypt item)
        {
            var models = bllShejiaoNews.GetSchoolZhuyeMenu(item);
            return Json(models);
        }
        /// <summary>
        /// 学校动态 V12
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetSchoolZhuyeMenuV12([FromBody] ParaEncrypt item)
        {
            var models = bllShejiaoNews.GetSchoolZhuyeMenuV12(item);
            return Json(models);
        }
        /// <summary>
        /// 事业单位动态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetDanweiZhuyeListByPage([FromBody] ParaEncrypt item)
        {
            // Public-institution pages follow the company and school pattern, a paged list plus a
            // menu, with no versioned variant.
            var models = bllShejiaoNews.GetDanweiZhuyeListByPage(item);
            return Json(models);
        }
        /// <summary>
        /// 事业单位动态右侧菜单
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetDanweiZhuyeMenu([FromBody] ParaEncrypt item)
        {
            var models = bllShejiaoNews.GetDanweiZhuyeMenu(item);
            return Json(models);
        }

        /// <summary>
        /// 说说动态详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        public System.Web.Http.IHttpActionResult GetShuoshuoNewsInfo([FromBody] ParaEncrypt item)
        {
            // Detail of one 说说; public like the other reads, and it takes ParaEncrypt.
            var models = bllShejiaoNews.GetShuoshuoNewsInfo(item);
            return Json(models);
        }

        /// <summary>
        /// 删除动态相关功能，（二级评论，说说图片，点赞信息）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult DelInfo([FromBody] ParaEncrypt item)
        {
            // One login-guarded action removes related items, which per its summary are
            // second-level comments, 说说 images and likes. The body is passed unchanged to DelInfo.
            var model = bllShejiaoNews.DelInfo(item);
            return Json(model);
        }

    }
}
