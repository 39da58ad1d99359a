/*
 * Handles business licence status, details and saving through LsfBusinessLicenseBll, in three
 * request styles. Plain lsfBusinessLicense bodies return BusinessLicenseResult. ParaEncrypt bodies
 * return either a BusinessLicenseResult or an untyped result cast to Dictionary<string, object>.
 * Each action relays the business result as JSON without checks of its own. Every action except
 * GetBusinessLicenseStatusV2 is marked LoginAuthToken.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Collections.Generic;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    /// <summary>
    /// 营业执照管理
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class BusinessLicenseController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// Each controller instance has its own business object, and Web API creates controllers
        /// per request by default, so this object is not shared between requests.
        /// </summary>
        private readonly LsfBusinessLicenseBll bll = new LsfBusinessLicenseBll();
        #endregion

        #region 营业执照管理
        /// <summary>
        /// 获取营业执照状态
        /// </summary>
        /// <param name="item">lsfBusinessLicense</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetBusinessLicenseStatus([FromBody] lsfBusinessLicense item)
        {
            BusinessLicenseResult modelR = bll.GetStatus(item);
            return Json(modelR);
        }

        /// <summary>
        /// 获取营业执照状态V2
        /// </summary>
        /// <param name="item">ParaEncrypt</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        public IHttpActionResult GetBusinessLicenseStatusV2([FromBody] ParaEncrypt item)
        {
            // This is the only action in the class without LoginAuthToken. The cast fails at
            // runtime if GetStatusV2 returns anything but a Dictionary<string, object>.
            Dictionary<string, object> model = (Dictionary<string, object>)bll.GetStatusV2(item);
            return Json(model);
        }
        /// <summary>
        /// 获取营业执照状态ByType
        /// </summary>
        /// <param name="item">ParaEncrypt</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetBusinessLicenseStatusByType([FromBody] ParaEncrypt item)
        {
            // This uses the same dictionary cast as the V2 action, but requires LoginAuthToken.
            Dictionary<string, object> model = (Dictionary<string, object>)bll.GetStatusByType(item);
            return Json(model);
        }
        /// <summary>
        /// 获取营业执照信息
        /// </summary>
        /// <param name="item">lsfBusinessLicense</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetBusinessLicenseInfo([FromBody] lsfBusinessLicense item)
        {
            BusinessLicenseResult modelR = bll.GetSelect(item);
            return Json(modelR);
        }

        /// <summary>
        /// 添加或修改营业执照
        /// </summary>
        /// <param name="item">lsfBusinessLicense</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditBusinessLicense([FromBody] lsfBusinessLicense item)
        {
            // Add and edit share one entry point, and whether a record is inserted or updated is
            // decided inside AddOrEditBusinessLicense.
            BusinessLicenseResult modelR = bll.AddOrEditBusinessLicense(item);
            return Json(modelR);
        }

        /// <summary>
        /// 添加或修改营业执照E
        /// </summary>
        /// <param name="item">ParaEncrypt</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditBusinessLicenseE([FromBody] ParaEncrypt item)
        {
            // The E variant takes the same ParaEncrypt body as V3 but returns a typed
            // BusinessLicenseResult, while V3 returns a dictionary.
            BusinessLicenseResult modelR = bll.AddOrEditBusinessLicenseE(item);
            return Json(modelR);
        }

        /// <summary>
        /// 添加或修改营业执照V3
        /// </summary>
        /// <param name="item">ParaEncrypt</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditBusinessLicenseV3([FromBody] ParaEncrypt item)
        {
            Dictionary<string, object> model = (Dictionary<string, object>)bll.AddOrEditBusinessLicenseV3(item);
            return Json(model);
        }
        #endregion

    }
}
