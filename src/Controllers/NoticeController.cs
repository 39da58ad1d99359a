/*
 * Exposes notice-related POST actions that each take a JSON body, hand it unchanged to one
 * ZenlerixNoticeBll instance and serialize whatever that call returns with ApiController.Json. No
 * action inspects or alters the business-layer result, so paging, role or group filtering and
 * read-state changes all happen inside the business layer. Most actions carry the LoginAuthToken
 * attribute, but GetNoticeListByPage, GetNoticeListByPageV2, HasUnLookedNoticeV2,
 * UpdateSysteNoticemLook, AddWeixinShouji, AddJiaoHuanWeixinShouji and AddRefuseWeixinShouji do
 * not. Json replies go out with HTTP 200, so callers read success or failure from the status and
 * msg fields in the body.
 */
using System.Web.Http;
using System.Web.Http.Description;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;


namespace WebApi.Controllers
{
    /// <summary>
    /// 消息、通知、提醒相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = false)]
    public class NoticeController : ApiController
    {
        /// <summary>
        /// Web API builds a new controller for each request, so this business-layer instance is
        /// created per request and is not shared between requests.
        /// </summary>
        private readonly ZenlerixNoticeBll bll = new ZenlerixNoticeBll();

        /// <summary>
        /// 获取所有消息列表[新]
        /// 
        /// AppointRole 消息接收角色：1个人 2企业 
        /// UserType 消息接收角色：0全部 1个人 2企业
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNoticeListByPage([FromBody]zenlerixNoticePara item)
        {
            // Paging and role filtering are done inside GetListByPage; the NoticeResult, with its
            // own status and msg, is serialized without any check here.
            NoticeResult jsonResult = bll.GetListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 获取所有消息列表[新 只保留系统和WZ类型]
        /// 
        /// AppointRole 消息接收角色：1个人 2企业 
        /// UserType 消息接收角色：0全部 1个人 2企业
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNoticeListByPageV2([FromBody]zenlerixNoticePara item)
        {
            // Same request type and reply shape as GetNoticeListByPage; only the business call
            // differs, so the narrower set of types comes entirely from GetListByPageV2.
            NoticeResult jsonResult = bll.GetListByPageV2(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 是否有未读消息[新]
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult HasUnLookedNoticeV2([FromBody]zenlerixNotice item)
        {
            // The business layer returns a bare count rather than a result object, so this action
            // has to build the reply itself.
            int unLookCount = bll.HasUnLookedNoticeV2(item);

            // The status is fixed at 10001 whatever the count, and the count travels as text in
            // msg: a count of 3 gives msg "3", and no unread notices gives msg "0", so clients
            // must parse msg rather than test status.
            return Json(new Result { status = 10001, msg = unLookCount.ToString() });
        }

        /// <summary>
        /// 标记消息为已读[新]
        /// </summary>
        /// <param name="item"></param>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateNoticeLook([FromBody]zenlerixNotice item)
        {
            // Which notice is marked read is decided inside UpdateLook from the fields of item;
            // the returned NoticeResult reports the outcome.
            NoticeResult jsonResult = bll.UpdateLook(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 批量标记为已读
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetNoticeRead([FromBody]zenlerixNoticePara item)
        {
            // Despite the Get prefix, HttpPost makes this action POST-only, and it passes the
            // paging parameter type rather than a single notice to the business layer for the
            // batch update.
            NoticeResult jsonResult = bll.GetNoticeRead(item);
            return Json(jsonResult);
        }

        #region 个人端 企业端 消息模块

        /// <summary>
        /// 分组--获取通知
        /// 联播号通知提醒
        /// 说通知，用户收到的通知，面试通知，付费成功等是为通知2类型
        /// </summary>
        /// <param name="item">group=1 我收到的 group=0 我发出的</param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetGroupGoutongListByPage([FromBody]zenlerixNotice item)
        {
            // Grouping and the received or sent choice are both resolved in
            // GetGroupGoutongListByPage; this action only forwards the body.
            NoticeResult jsonResult = bll.GetGroupGoutongListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 具体通知
        /// 获取所有的具体通知
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSubGroupGoutongListByPage([FromBody]zenlerixNoticePara item)
        {
            // Takes zenlerixNoticePara, whereas the group-level action above takes zenlerixNotice;
            // the list for one group is built entirely by the business layer.
            NoticeResult jsonResult = bll.GetSubGroupGoutongListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 分组--获取消息
        /// HR聘，职位，简历，求职状态,系统消息等消息是3类型
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetGroupXiaoxiListByPage([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.GetGroupXiaoxiListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 分组--获取消息合并
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetGroupXiaoxiCount([FromBody]zenlerixNotice item)
        {
            // Returns per-group counts rather than rows; its body type matches
            // GetGroupXiaoxiListByPage, so a client can send the same object to both.
            NoticeResult jsonResult = bll.GetGroupXiaoxiCount(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 具体消息
        /// 获取所有的具体消息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSubGroupXiaoxiListByPage([FromBody]zenlerixNoticePara item)
        {
            NoticeResult jsonResult = bll.GetSubGroupXiaoxiListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 系统消息
        /// 获取所有的系统消息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSystemXiaoxiListByPage([FromBody]zenlerixNoticePara item)
        {
            NoticeResult jsonResult = bll.GetSystemXiaoxiListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 系统消息
        /// 获取系统消息未读的文本和数量
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSystemNoticeCountByPage([FromBody] zenlerixNotice item)
        {
            // Both the unread text and the count come back inside one NoticeResult built by the
            // business layer.
            NoticeResult jsonResult = bll.GetSystemNoticeCountByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 系统消息
        /// 点击进来后，将其所有的“系统消息”标记为已读。
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        public IHttpActionResult UpdateSysteNoticemLook([FromBody] zenlerixNotice item)
        {
            // There is no verb attribute and no LoginAuthToken here; under Web API's naming
            // convention, an action whose name starts with no HTTP verb accepts POST.
            NoticeResult jsonResult = bll.UpdateSysteNoticemLook(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 分组--获取投递HR状态变更通知
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookComListByPage([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.GetResumeLookComListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 分组-获取投递HR状态变更消息统计
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookComCountByPage([FromBody]zenlerixNotice item)
        {
            // The list and the count of HR status changes take the same zenlerixNotice body, so
            // one request object serves both calls.
            NoticeResult jsonResult = bll.GetResumeLookComCountByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 分组--获取投递状态变更消息
        /// 注意：个人端企业端不同的角色主要是中间SQL不同
        /// 1.8个人端获取投递HR状态变更消息
        /// 2.8个人端获取被查看的简历消息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookCountByPage([FromBody]zenlerixNotice item)
        {
            // The role-specific query differences live in the business layer; this action does not
            // branch on the caller's role.
            NoticeResult jsonResult = bll.GetResumeLookCountByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 具体HR被查看
        /// 要获取消息具体列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookCheckedByPage([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.GetResumeLookCheckedByPage(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// V2 of GetResumeLookCheckedByPage, with the same body type, attributes and reply type;
        /// only the business call changes.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookCheckedByPageV2([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.GetResumeLookCheckedByPageV2(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// Carries no LoginAuthToken attribute, unlike the listing actions around it; whatever
        /// NoticeResult AddWeixinShouji returns is sent back unchanged.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddWeixinShouji([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.AddWeixinShouji(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// AddJiaoHuanWeixinShouji and AddRefuseWeixinShouji share AddWeixinShouji's shape,
        /// differing only in the business method called.
        /// </summary>
        [HttpPost]
        public IHttpActionResult AddJiaoHuanWeixinShouji([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.AddJiaoHuanWeixinShouji(item);
            return Json(jsonResult);
        }
        [HttpPost]
        public IHttpActionResult AddRefuseWeixinShouji([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.AddRefuseWeixinShouji(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 获取微会话未回复内容
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetNoticeWeihuifuCont([FromBody]ParaEncrypt obj)
        {
            // Takes a ParaEncrypt body instead of a notice model, and the business result goes
            // straight to Json without being held in a typed local.
            return Json(bll.GetNoticeWeihuifuCont(obj));
        }

        /// <summary>
        /// 获取微会话未回复列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetNoticeWeihuifuList([FromBody]ParaEncrypt obj)
        {
            return Json(bll.GetNoticeWeihuifuList(obj));   
        }

        #endregion

    }

}
