/*
 * Routes POST requests about Xuanjianghui records, their job lists and the publish check to
 * business-layer objects, and returns each result as JSON. Most actions forward to one
 * ZenlerixXuanjianghuiBll field. CanOrNotPublishMyXuanjianghui builds its own ZenlerixUserVipBll
 * per call, and GetXiaozhaoJobList builds its own ZenlerixXiaozhaoJobBll per call. Some actions
 * bind the body to ParaEncrypt and others bind it directly to zenlerixXuanjianghui or
 * zenlerixXiaozhaoJob. Listing and detail actions such as GetListByPage and GetXuanjianghuiInfo
 * carry no LoginAuthToken attribute, while the edit, delete and "my" actions do.
 */
using System.Net.Http;
using System.Web.Http;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// Hidden from ApiExplorer output; routing is unaffected.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class XuanjianghuiController : ApiController
    {
        /// <summary>
        /// Created fresh on each request, because Web API builds a new controller instance for
        /// every call.
        /// </summary>
        private readonly ZenlerixXuanjianghuiBll bll = new ZenlerixXuanjianghuiBll();


        /// <summary>
        /// 选拔会分页（官网）
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListByPage([FromBody]ParaEncrypt obj)
        {
            // Json always yields status 200, so any outcome the business layer reports must be
            // carried inside the returned object.
            return Json(bll.GetListByPage(obj));
        }

        /// <summary>
        /// 选拔会报名禁止/允许
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost,LoginAuthToken]
        public IHttpActionResult EditStatus([FromBody]ParaEncrypt obj)
        {
            return Json(bll.EditStatus(obj));
        }

        /// <summary>
        /// 新增和编辑选拔会（双选会、人大云选拔会）
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddOrEditXuanjianghui([FromBody]ParaEncrypt obj)
        {
            return Json(bll.AddOrEditXuanjianghui(obj));
        }

        /// <summary>
        /// 选拔会详情(双选会和人大云)
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXuanjianghuiInfo([FromBody]ParaEncrypt obj)
        {
            // Takes a ParaEncrypt body, whereas GetxuanjianghuiInfos further down binds a plain
            // zenlerixXuanjianghui and calls the differently cased GetxuanjianghuiInfo.
            return Json(bll.GetXuanjianghuiInfo(obj));
        }

        /// <summary>
        /// 我发布的双选会和云宣讲会列表
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetMyXuanjianghuiListByPage([FromBody] ParaEncrypt obj)
        {
            return Json(bll.GetMyXuanjianghuiListByPage(obj));
        }

        /// <summary>
        /// 删除我发布的双选会和云宣讲会
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult DelMyXuanjianghui([FromBody]ParaEncrypt obj)
        {
            return Json(bll.DelMyXuanjianghui(obj));
        }

        /// <summary>
        /// 我发布的双选会和人大云详情
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetMyXuanjianghuiInfo([FromBody]ParaEncrypt obj)
        {
            return Json(bll.GetMyXuanjianghuiInfo(obj));
        }

        /// <summary>
        /// 返回是否会员
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult CanOrNotPublishMyXuanjianghui([FromBody]ParaEncrypt obj)
        {
            // The publish check comes from a separate business class, which is instantiated here
            // for this call only.
            var vipBll = new ZenlerixUserVipBll();
            return Json(vipBll.CanOrNotPublishMyXuanjianghui(obj));
        }

        /// <summary>
        /// 发布选拔会（新增选拔会）
        /// type类型  0人大云宣讲会 1人大双选会 2职教频道直播宣讲会
        /// starttime开始时间
        /// endtime结束时间
        /// 0草稿/1审核中/2已发布/3取消业务员/4取消管理员/5订单完成 
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddOrEditMyXuanjianghui([FromBody]ParaEncrypt obj)
        {
            // The controller reads none of the type or status codes listed above; the whole body
            // goes to the business layer as received.
            return Json(bll.AddOrEditMyXuanjianghui(obj));
        }

        /// <summary>
        /// 人大列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetYunxuanjianhuiByList([FromBody]zenlerixXuanjianghui obj)
        {
            // Binds straight to zenlerixXuanjianghui and carries LoginAuthToken, unlike the
            // similar GetXuanjianhuiByList further down.
            return Json(bll.GetYunxuanjianhuiByList(obj));
        }

        /// <summary>
        /// 人大云宣讲会详情
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetYunxuanjianghuiInfo([FromBody]zenlerixXuanjianghui obj)
        {
            return Json(bll.GetYunxuanjianghuiInfo(obj));
        }
        /// <summary>
        /// 人大超精品
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetrmYunxuanjianghuiList()
        {
            // Takes no request body and forwards to GetrmYunxuanjianghuiList1, the variant with
            // the 1 suffix.
            return Json(bll.GetrmYunxuanjianghuiList1());
        }

        /// <summary>
        /// 直播专享
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetzxYunxuanjianghuiList()
        {
            return Json(bll.GetzxYunxuanjianghuiList());
        }

        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetXiaozhaoJobList([FromBody] zenlerixXiaozhaoJob item)
        {
            var _bll = new ZenlerixXiaozhaoJobBll();
            // Expects a non-null body, since only type, nid and uid are read from it. A request
            // without a body binds item to null, and this dereference then throws.
            return Json(_bll.GetXiaozhaoJobList(item.type, item.nid, item.uid));
        }

        [HttpPost]
        public IHttpActionResult GetXuanjianhuiByList([FromBody]zenlerixXuanjianghui item)
        {
            // Has no LoginAuthToken attribute and passes the bound model through without reading
            // it.
            return Json(bll.GetXuanjianhuiByList(item));
        }

        [HttpPost]
        public IHttpActionResult GetxuanjianghuiInfos([FromBody]zenlerixXuanjianghui item)
        {
            return Json(bll.GetxuanjianghuiInfo(item));
        }
        /// <summary>
        /// GetXuanjianghuiList and GetGxList each hand the bound zenlerixXuanjianghui straight to
        /// the shared business object.
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXuanjianghuiList([FromBody]zenlerixXuanjianghui item)
        {
            return Json(bll.GetXuanjianghuiList(item));
        }
        [HttpPost]
        public IHttpActionResult GetGxList([FromBody]zenlerixXuanjianghui item)
        {
            return Json(bll.GetGxList(item));
        }
    }
}
