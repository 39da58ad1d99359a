/*
 * Login-guarded actions add, edit and delete the images attached to 说说 posts. All three go through
 * LsfNewsPicBll, with the lsfNewsPic body passed unchanged.
 */
using JDZJModel;
using JDZJBLL;
using System.Net.Http;
using System.Web.Http;
using LsfAuthHelp;
using log4net;


namespace WebApi.Controllers
{
    /// <summary>
    /// 说说图片
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class ShejiaoNewsPicController : ApiController
    {
        /// <summary>
        /// Business object for news pictures, shared by the three actions.
        /// </summary>
        private readonly LsfNewsPicBll bll = new LsfNewsPicBll();

        /// <summary>
        /// 添加图片
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult AddShejiaoNewsPic([FromBody] lsfNewsPic item)
        {
            var model = bll.AddShejiaoNewsPic(item);
            return Json(model);
        }

        /// <summary>
        /// 修改图片
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult EditCompanyPic([FromBody] lsfNewsPic item)
        {
            // Clients address this action as EditCompanyPic, while the work is done by
            // EditShejiaoNewsPic.
            var model =  bll.EditShejiaoNewsPic(item);
            return Json(model);
        }

        /// <summary>
        /// 删除图片
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public System.Web.Http.IHttpActionResult DelCompanyPic([FromBody] lsfNewsPic item)
        {
            // Likewise, DelCompanyPic delegates to DelShejiaoNewsPic, and no field is checked
            // before the call.
            var model =  bll.DelShejiaoNewsPic(item);
            return Json(model);
        }
    }
}
