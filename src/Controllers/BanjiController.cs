/*
 * Provides one POST action, not marked LoginAuthToken, that passes an lsfBanji body to
 * LsfBanjiBll.GetList and returns the BanjiResult as JSON, with no checks in the controller.
 */
using JDZJBLL;
using JDZJModel;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 班级管理
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class BanjiController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 班级信息管理(添加、修改）业务处理
        /// </summary>
        private readonly LsfBanjiBll bll = new LsfBanjiBll();

        #endregion


        #region 班级管理

        /// <summary>
        /// 获取班级信息列表
        /// </summary>
        /// <param name="item">lsfBanji</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetBanjiList([FromBody] lsfBanji item)
        {
            // The lsfBanji body itself serves as the query, and any filtering or empty-result
            // handling is left to GetList.
            BanjiResult modelR = bll.GetList(item);
            return Json(modelR);
        }

        #endregion
    }
}
