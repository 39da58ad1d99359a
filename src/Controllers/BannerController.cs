/*
 * Returns carousel images for a ParaBanner POST body. It queries LsfBannerBll by ypid and lx and
 * wraps the list in BannerList with status 10001, or replies 30002 when the query yields null.
 */
using JDZJBLL.Banner;
using JDZJModel;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 轮播图
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class BannerController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 轮播图信息处理
        /// </summary>
        private readonly LsfBannerBll bllBanner = new LsfBannerBll();
        #endregion

        #region 轮播图
        /// <summary>
        /// 获取轮播图列表
        /// </summary>
        /// <param name="item">ParaBanner</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetBannerList([FromBody] ParaBanner item)
        {
            var bannerList = bllBanner.GetSelectList(item.ypid, item.lx);
            // Only null counts as empty here, so a non-null list with zero items still goes out as
            // 10001 with an empty dataList, unlike the check in AreaController.
            if (bannerList == null)
            {
                Result modelR = new Result
                {
                    status = 30002,
                    msg = "返回数据为空"
                };
                return Json(modelR);
            }
            else
            {
                BannerList result = new BannerList { status = 10001, msg = "ok", dataList = bannerList };
                return Json(result);
            }
        }
        #endregion
    }
}
