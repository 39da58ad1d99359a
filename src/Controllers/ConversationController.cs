/*
 * Exposes the chat feature over POST: conversation lists and ids, message history, sending, read
 * marks, pinning, daily chat quotas, canned reply texts and the dislike and unsuitable markers.
 * Every action is a one-line relay that hands its bound parameter object to the single
 * VelrivioConversationBll and returns that method's result unchanged as JSON. All rules, paging
 * and status codes therefore sit in the BLL. Results come in three shapes: Result, JobApplyReault,
 * or a Dictionary<string, object> whose keys the BLL sets. Twenty actions carry LoginAuthToken.
 * SendContentV2, the eight phrase getters, GetCancelTopList and SendMoreContent do not.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Collections.Generic;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 会话-聊聊
    /// </summary>
    [ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class ConversationController : ApiController
    {

        /// <summary>
        /// One BLL per controller instance; Web API creates a controller per request, so this
        /// object is not shared across calls.
        /// </summary>
        private readonly VelrivioConversationBll bll = new VelrivioConversationBll();

        /// <summary>
        /// 查询会话列表（分页）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConversationListByPage(JALLARAModel.ParaConversation item)
        {
            // Web API binds complex-type parameters from the request body by default, so
            // parameters without [FromBody] are still read from the body, as in every action of
            // this controller.
            Result result = bll.GetConversationListByPage(item);

            return Json(result);
        }

        /// <summary>
        /// 获取会话id
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConversationID(JALLARAModel.ParaConversation item)
        {
            // The id travels inside the Result built by the BLL; the controller does not inspect
            // it.
            Result result = bll.GetConversationID(item);

            return Json(result);
        }

        /// <summary>
        /// 删除会话
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult DeleteConversation(JALLARAModel.ParaConversation item)
        {
            // Deletion happens entirely in the BLL, and any failure shows only in the status of
            // the relayed Result.
            Result result = bll.DeleteConversation(item);

            return Json(result);
        }

        /// <summary>
        /// 查询聊天内容列表（分页）（此方法已作废，请使用v2）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetContentListByPage(JALLARAModel.ParaConversation item)
        {
            // Still wired to its own BLL method, and takes the same ParaConversation input as the
            // V2 action below.
            Result result = bll.GetContentListByPage(item);
            return Json(result);
        }

        /// <summary>
        /// 查询聊天内容列表（分页）（此接口已启用）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetContentListByPageV2(JALLARAModel.ParaConversation item)
        {
            // Same input as GetContentListByPage; the two differ only in which BLL method builds
            // the page.
            Result result = bll.GetContentListByPageV2(item);
            return Json(result);
        }


        /// <summary>
        /// 发送消息（此方法已作废，请使用v2）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult SendContent(JALLARAModel.ParaMessage item)
        {
            // Takes a ParaMessage rather than a ParaConversation, as do SendContentV2 and
            // SendMoreContent.
            Result result = bll.SendContent(item);
            return Json(result);
        }

        /// <summary>
        /// 发送消息接口（此接口已启用）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SendContentV2(JALLARAModel.ParaMessage item)
        {
            // This action has no LoginAuthToken attribute, unlike SendContent, so that attribute's
            // checks are not applied here; any sender validation happens inside SendContentV2.
            Result result = bll.SendContentV2(item);
            return Json(result);
        }

        /// <summary>
        /// 获取聊天对象相关信息（此方法已作废，请使用v2）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConUserInfo(JALLARAModel.ParaConversation item)
        {
            // Relays the first version of the chat-partner lookup; the V2 action below takes the
            // same input.
            Result result = bll.GetConUserInfo(item);
            return Json(result);
        }

        /// <summary>
        /// 获取聊天对象相关信息（此接口已启用）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult GetConUserInfoV2(JALLARAModel.ParaConversation item)
        {
            // Same ParaConversation input as GetConUserInfo; GetConUserInfoV2 decides which
            // partner fields are returned.
            Result result = bll.GetConUserInfoV2(item);
            return Json(result);
        }

        /// <summary>
        /// 将聊天记录设为已读（含在线简历）旧接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult SetAllRead(JALLARAModel.ParaConversation item)
        {
            // Both read-marking actions take the same ParaConversation; SetAllRead or SetAllReadV2
            // decides which records count as read.
            Result result = bll.SetAllRead(item);
            return Json(result);
        }

        /// <summary>
        /// 将聊天记录设为已读（含在线简历）请使用此接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult SetAllReadV2(JALLARAModel.ParaConversation item)
        {
            // Returns the same Result type as SetAllRead, so moving between the two does not
            // change the response type.
            Result result = bll.SetAllReadV2(item);
            return Json(result);
        }

        /// <summary>
        /// 匹配当前会话状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]

        public IHttpActionResult MatchConInfo(JALLARAModel.ParaEncrypt item)
        {
            // Takes a ParaEncrypt rather than a ParaConversation, as do SetOrCancelTop, the quota
            // lookup and the phrase getters.
            Result result = bll.MatchConInfo(item);
            return Json(result);
        }

        /// <summary>
        /// 置顶/取消置顶，如果是个人则置顶，如果是公司则取消置顶
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult SetOrCancelTop(JALLARAModel.ParaEncrypt item)
        {
            Result result = bll.SetOrCancelTop(item);
            return Json(result);
        }

        /// <summary>
        /// 获取今日剩余沟通次数
        /// </summary>
        /// <param name="item">token:登录后获取的token，tuid:求职者id，cid:企业id</param>
        /// <returns>biaoji:标记（50：该求职者今后均不可沟通，2：普通会员，1：VIP，3：普通会员获取求职者最近的在线简历，0：针对公司，表示有剩余沟通次数，-1：普通会员今日沟通次数已用完，-2：VIP今日沟通次数已用完）</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetTodaySyZhiliaoCount(JALLARAModel.ParaEncrypt item)
        {
            // The dictionary is serialized as a plain JSON object, so its keys, such as biaoji,
            // become the object's properties. Unlike the Result-returning actions, no fixed
            // status/msg wrapper is added here.
            Dictionary<string, object> result = bll.GetTodaySyZhiliaoCount(item);
            return Json(result);
        }

        /// <summary>
        /// 查询个人会话列表（分页）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConversationListByPageV2(JALLARAModel.ParaConversation item)
        {
            // Same ParaConversation input as GetConversationListByPage; the listing differs only
            // in the BLL method used.
            Result result = bll.GetConversationListByPageV2(item);

            return Json(result);
        }

        /// <summary>
        /// 普通会员对商家的招聘信息/简历投递通用的常规语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetZhiliaoTongyongChangguiyu(JALLARAModel.ParaEncrypt item)
        {
            // All eight phrase getters follow one pattern: a ParaEncrypt comes in, the dictionary
            // from the like-named BLL method goes out, and there is no LoginAuthToken attribute.
            Dictionary<string, object> result = bll.GetZhiliaoTongyongChangguiyu(item);
            return Json(result);
        }

        /// <summary>
        /// VIP会员对商家的招聘信息/简历投递通用的常规语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetZhiliaoTongyongyoumo(JALLARAModel.ParaEncrypt item)
        {
            // Same signature and relay as GetZhiliaoTongyongChangguiyu; only the BLL method
            // differs.
            Dictionary<string, object> result = bll.GetZhiliaoTongyongyoumo(item);
            return Json(result);
        }

        /// <summary>
        /// 普通会员对商家的招聘信息/简历投递通用的含干货（图文）聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetZhiliaoTongyonglimao(JALLARAModel.ParaEncrypt item)
        {
            Dictionary<string, object> result = bll.GetZhiliaoTongyonglimao(item);
            return Json(result);
        }

        /// <summary>
        /// VIP会员对商家的招聘信息/简历投递通用的含干货（图文）聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetZhiliaoTongyongchengken(JALLARAModel.ParaEncrypt item)
        {
            Dictionary<string, object> result = bll.GetZhiliaoTongyongchengken(item);
            return Json(result);
        }

        /// <summary>
        /// 普通会员的常规自动回复聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetTongyongChangguiyu(JALLARAModel.ParaEncrypt item)
        {
            // From here on, the four getters drop the Zhiliao part of the name but keep the same
            // ParaEncrypt-to-dictionary relay.
            Dictionary<string, object> result = bll.GetTongyongChangguiyu(item);
            return Json(result);
        }

        /// <summary>
        /// VIP会员的常规自动回复聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetTongyongyoumo(JALLARAModel.ParaEncrypt item)
        {
            Dictionary<string, object> result = bll.GetTongyongyoumo(item);
            return Json(result);
        }

        /// <summary>
        /// 普通会员的含干货（图文）聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetTongyonglimao(JALLARAModel.ParaEncrypt item)
        {
            Dictionary<string, object> result = bll.GetTongyonglimao(item);
            return Json(result);
        }

        /// <summary>
        /// VIP会员的含干货（图文）聊天语
        /// </summary>
        /// <returns>biaoji:标记（2：普通会员，1：VIP   0：普通会员今日沟通次数已用完， -1:VIP今日沟通次数已用完）</returns>
        [HttpPost]
        public IHttpActionResult GetTongyongchengken(JALLARAModel.ParaEncrypt item)
        {
            Dictionary<string, object> result = bll.GetTongyongchengken(item);
            return Json(result);
        }

        /// <summary>
        /// 获取置顶列表（最新7条）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCancelTopList(JALLARAModel.ParaConversation item)
        {
            // This action has no LoginAuthToken attribute; any limit on the entries returned is
            // applied inside GetCancelTopList.
            Result result = bll.GetCancelTopList(item);

            return Json(result);
        }

        /// <summary>
        /// 查询聊天不合适的人才分页列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetContentBuheshirencaiListByPage(JALLARAModel.ParaConversation item)
        {
            // Returns the paged unsuitable-talent rows in a Result; GetBuheshiCount returns the
            // matching total.
            Result result = bll.GetContentBuheshirencaiListByPage(item);
            return Json(result);
        }

        /// <summary>
        /// 不感兴趣或感兴趣
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateDislikeState([FromBody] ParaConversation item)
        {
            // Returns a JobApplyReault rather than a Result, as do UpdatetConversationRelid and
            // UpdateBuheshiState.
            JobApplyReault result = bll.UpdateDislikeState(item);

            return Json(result);
        }

        /// <summary>
        /// 获取不感兴趣总人数
        /// </summary>
        /// <returns>dislikeCount:不感兴趣总人数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetDislikeCount([FromBody] ParaConversation item)
        {
            // Pairs with UpdateDislikeState; both take a ParaConversation, and the count is
            // computed in the BLL.
            Dictionary<string, object> result = bll.GetDislikeCount(item);

            return Json(result);
        }

        /// <summary>
        /// 修复会话关联id
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdatetConversationRelid([FromBody] ParaConversation item)
        {
            // Relayed unchanged; the BLL decides which conversations it touches.
            JobApplyReault result = bll.UpdatetConversationRelid(item);

            return Json(result);
        }

        /// <summary>
        /// 不合适或合适
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateBuheshiState([FromBody] ParaConversation item)
        {
            // Mirrors UpdateDislikeState for the unsuitable marker, with the same result type.
            JobApplyReault result = bll.UpdateBuheshiState(item);

            return Json(result);
        }

        /// <summary>
        /// 获取不合适总人数
        /// </summary>
        /// <returns>buheshiCount:不合适总人数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetBuheshiCount([FromBody] ParaConversation item)
        {
            Dictionary<string, object> result = bll.GetBuheshiCount(item);

            return Json(result);
        }

        /// <summary>
        /// 发送更多消息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SendMoreContent(JALLARAModel.ParaMessage item)
        {
            // Like SendContentV2, this action has no LoginAuthToken attribute and takes a
            // ParaMessage; SendMoreContent decides how the messages are handled.
            Result result = bll.SendMoreContent(item);
            return Json(result);
        }
    }
}
