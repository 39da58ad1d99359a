/*
 * Serves notice counts and lists through YbhNotifyBll, with each POST action forwarding its JSON
 * body and returning the resulting NoticeResult through Json. The actions accept several parameter
 * models, chosen per action: ParaWenda, ParaNotice, ParaUser, ybhWenda and zenlerixNotice. The
 * business layer alone decides counts, filters and read-state updates. HasUnLookedNotice and
 * GetNoticeCountByType carry no LoginAuthToken attribute; every other action here does.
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
    public class NotifyController : ApiController
    {
        /// <summary>
        /// This is a different business class from the one NoticeController uses, so notices
        /// reached through this controller follow YbhNotifyBll's logic; like any Web API controller
        /// field, it lives for one request.
        /// </summary>
        private readonly YbhNotifyBll bll = new YbhNotifyBll();

        /// <summary>
        /// 获取消息[1关注,2申请 3关系,4收藏,5面试,6拒绝,7不合适]
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult HasUnLookedNotice([FromBody]ParaWenda item)
        {
            // Takes ParaWenda, the same body model as HasUnLookedSignUp, and the result is
            // returned without any check of its status or count.
            NoticeResult jsonResult = bll.HasUnLookedNotice(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 是否有未读消息[新]
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult HasUnLookedNoticeU([FromBody]ParaNotice item)
        {
            // The user-side and HR-side checks take the same ParaNotice body and differ only in
            // which business method they call, HasUnLookedNoticeU or HasUnLookedNoticeE.
            NoticeResult jsonResult = bll.HasUnLookedNoticeU(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// 是否有未读消息[新 HR端]
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult HasUnLookedNoticeE([FromBody]ParaNotice item)
        {
            NoticeResult jsonResult = bll.HasUnLookedNoticeE(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 获取报名消息[1关注,2申请 3关系,4收藏,5面试,6拒绝,7不合适]
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult HasUnLookedSignUp([FromBody]ParaWenda item)
        {
            NoticeResult jsonResult = bll.HasUnLookedSignUp(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 获取关注申请记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSignUpByPage([FromBody]ParaUser item)
        {
            // Paging for the sign-up records uses the ParaUser model, not a notice model.
            NoticeResult jsonResult = bll.GetSignUpByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 批量标记为已读
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetNoticeRead([FromBody]ybhWenda item)
        {
            // Shares its action name with NoticeController.GetNoticeRead but takes a ybhWenda body
            // and runs YbhNotifyBll's batch update instead.
            NoticeResult jsonResult = bll.GetNoticeRead(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// 个人端：查看 被查看 历史 记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookedCountByPage([FromBody]ParaNotice item)
        {
            NoticeResult jsonResult = bll.GetResumeLookedCountByPage(item);
            return Json(jsonResult);
        }


        /// <summary>
        /// 个人端：个人获取
        /// 投递HR状态变更消息
        /// 或 投递被企业查看消息列表
        /// 消息类型  OwnerId=0\1\2\3\4\5
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookedListByPage([FromBody]ParaNotice item)
        {
            // Count and list for looked-at resumes both take ParaNotice; the OwnerId message types
            // are interpreted by the business layer, not here.
            NoticeResult jsonResult = bll.GetResumeLookedListByPage(item);
            return Json(jsonResult);
        }
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookedListByPageV2([FromBody]ParaNotice item)
        {
            // V2 keeps GetResumeLookedListByPage's body, attributes and reply type; only the
            // business method changes.
            NoticeResult jsonResult = bll.GetResumeLookedListByPageV2(item);
            return Json(jsonResult);
        }

        #region 个人端

        /// <summary>
        /// 获取消息数量BOTH=1,XIAOXIAICA=2,TONGZHI=3 
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNoticeCountByType([FromBody]ParaNotice item)
        {
            // Callable without LoginAuthToken; the type selector in the body is read by the
            // business layer, and its result is returned as is.
            NoticeResult jsonResult = bll.GetNoticeCountByType(item);
            return Json(jsonResult);
        }
        /// <summary>
        /// 获取与自己相关简历查看记录（个人端）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeLookCount([FromBody]zenlerixNotice item)
        {
            // Takes zenlerixNotice rather than ParaNotice, which the other resume-look actions in
            // this controller use.
            NoticeResult jsonResult = bll.GetResumeLookCount(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 个人端：提醒---系统消息
        /// 获取系统消息Sumber=com status=0 GroupId=1
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSystemNoticeCount([FromBody]zenlerixNotice item)
        {
            NoticeResult jsonResult = bll.GetSystemNoticeCount(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 个人端：提醒---系统消息
        /// 获取系统消息列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetSystemNoticeListByPage([FromBody]zenlerixNoticePara item)
        {
            // Count and list of system notices use different bodies: zenlerixNotice for the count
            // and zenlerixNoticePara for this paged list.
            NoticeResult jsonResult = bll.GetSystemNoticeListByPage(item);
            return Json(jsonResult);
        }

        /// <summary>
        /// 个人端：我的消息
        /// 获取HR聘API推送消息
        /// 接收type=message综合内容  comtuisong=HR聘消息
        /// type=zhiweixiangguan职位相关内容  jingsaiXiangguan竞赛相关内容
        /// type=jianliXiangguan简历相关内容 qiuzhiXiangguan求职状态相关内容
        /// type=qita其他系统内容
        /// chanel=3 个人端app sumber=com 接收是个人
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetGroupGTListByPage([FromBody]ParaUser item)
        {
            // The type and chanel filters reach the business layer through the ParaUser body;
            // nothing is filtered in this action.
            NoticeResult jsonResult = bll.GetGroupGTListByPage(item);
            return Json(jsonResult);
        }
        #endregion
    }
}
