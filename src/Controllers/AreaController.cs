/*
 * Answers region lookups. POST actions take a ParaArea body and return a list filtered by type and
 * pid, one region by name, or a fuzzy city match. Two GET actions return city collections as
 * dictionaries. The list and by-name lookups turn an empty result into status 30001 with a
 * not-found message, and found data goes into AreaResult with status 10001 and msg ok. No action
 * is marked LoginAuthToken.
 */
using JDZJBLL;
using JDZJModel;
using System.Collections.Generic;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 地区
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class AreaController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 地区业务处理
        /// </summary>
        private readonly LsfAreaBll areaBll = new LsfAreaBll();
        #endregion

        #region 地区
        /// <summary>
        /// 获取地区列表
        /// </summary>
        /// <param name="item">ParaArea</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetAreaList([FromBody] ParaArea item)
        {
            // Only type and pid from the body reach this query, and other ParaArea fields are
            // ignored here.
            List<lsfArea> areaList = areaBll.GetList(item.type, item.pid);
            // Both null and an empty list count as no data, so this action never sends an empty
            // dataList.
            if (areaList == null || areaList.Count <= 0)
            {
                Result modelR = new Result
                {
                    status = 30001,
                    msg = "未查到数据"
                };
                return Json(modelR);
            }
            else
            {
                // A list goes into dataList, while GetAreaByName fills data, so clients read a
                // different field per action.
                AreaResult moreArea = new AreaResult { status = 10001, msg = "ok", dataList = areaList };
                return Json(moreArea);
            }
        }

        /// <summary>
        /// 根据NAME获取地区
        /// </summary>
        /// <param name="item">ParaArea</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetAreaByName([FromBody] ParaArea item)
        {
            lsfArea area = areaBll.GetSelectByName(item);
            if (area == null)
            {
                Result modelR = new Result
                {
                    status = 30001,
                    msg = "未查到数据"
                };
                return Json(modelR);
            }
            else
            {
                AreaResult oneArea = new AreaResult { status = 10001, msg = "ok", data = area };
                return Json(oneArea);
            }
        }

        /// <summary>
        /// 模糊查找城市列表
        /// </summary>
        /// <param name="item">ParaArea</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetCityListLikeName([FromBody] ParaArea item)
        {
            // The result is relayed without a null or empty check, so any not-found reply here is
            // built by GetCityListLikeName.
            AreaResult resultCity = areaBll.GetCityListLikeName(item);

            return Json(resultCity);
        }

        /// <summary>
        /// 获取校招城市列表
        /// </summary>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpGet]
        public IHttpActionResult GetXiaozhaoAreaList()
        {
            // The business result is cast to Dictionary<string, object> before serialising, so a
            // value of any other type fails at runtime instead of being returned.
            Dictionary<string, object> item = (Dictionary<string, object>)areaBll.GetXiaozhaoAreaList();
            return Json(item);
        }

        /// <summary>
        /// 获取城市列表
        /// </summary>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpGet]
        public IHttpActionResult GetCityList()
        {
            // GetList1 takes no parameters and backs the full city list, and it is subject to the
            // same dictionary cast as above.
            Dictionary<string, object> item = (Dictionary<string, object>)areaBll.GetList1();
            return Json(item);
        }
        #endregion
    }
}
