using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// Endpoints for 问答 lists, details, publishing, invitations and rankings, all passed through to
    /// YbhWendaBll.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class WendaController : ApiController
    {
        readonly YbhWendaBll bll = new YbhWendaBll();
        /// <summary>
        /// 返点问答列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAnswerListByPage([FromBody]ParaWenda item)
        {
            // The route is GetAnswerListByPage while the BLL method is GetWendaByPage. Clients
            // depend on the action name.
            return Json(bll.GetWendaByPage(item));
        }
        /// <summary>
        /// 返点问答详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAnswerDetail([FromBody]ParaWenda item)
        {
            return Json(bll.GetAnswerDetail(item));
        }
        /// <summary>
        /// 发布返点问答
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult Publish([FromBody]ParaWendaPublish item)
        {
            // Publish and AddQuickAnswer both need a login token and share the ParaWendaPublish
            // body.
            return Json(bll.Publish(item));
        }

        /// <summary>
        /// 抢答发布
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddQuickAnswer([FromBody]ParaWendaPublish item)
        {
            return Json(bll.AddQuickAnswer(item));
        }
        /// <summary>
        /// 获取被邀请用户列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetInvitedUserListByPage([FromBody]ParaWenda item)
        {
            return Json(bll.GetInvitedUserListByPage(item));
        }
        /// <summary>
        /// 邀请某人回答
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult InviteToAnswer([FromBody]ParaWenda item)
        {
            // Sending an invitation needs a login token. Listing invited users above does not.
            return Json(bll.InviteToAnswer(item));
        }
        #region 14年2月22号更新，改版后接口
        /// <summary>
        /// 问题详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetQuestionDetail([FromBody]ParaWenda item)
        {
            return Json(bll.GetQuestionDetail(item));
        }
        /// <summary>
        /// 问题回答列表（最新、最热）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAnswerByPage([FromBody]ParaWenda item)
        {
            return Json(bll.GetAnswerByPage(item));
        }
        /// <summary>
        /// 获取相关推荐问题
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetRecommendQuestionByPage([FromBody]ParaNewsDetail item)
        {
            // This and the next two actions bind ParaNewsDetail, not ParaWenda, so their fields
            // follow that type.
            return Json(bll.GetRecommendQuestionByPage(item));
        }
        /// <summary>
        /// 获取专家置顶问题列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTopQuestionList([FromBody]ParaNewsDetail item)
        {
            return Json(bll.GetTopQuestionList(item));
        }
        /// <summary>
        /// 获取问题列表（app用）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetQuestionListByPage([FromBody]ParaNewsDetail item)
        {
            return Json(bll.GetQuestionListByPage(item));
        }
        /// <summary>
        /// 邀请我回答的问题列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetInvitedQuestionByPage([FromBody]ParaWenda item)
        {

            return Json(bll.GetInvitedQuestionByPage(item));
        }
        /// <summary>
        /// 搜索问题
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SearchQuestion([FromBody] ParaWendaPublish item)
        {
            // The search terms arrive in ParaWendaPublish, the same type used for publishing.
            return Json(bll.SearchQuestion(item));
        }
        /// <summary>
        /// 推送标记已读
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetNoticeRead([FromBody]ybhWenda item)
        {
            // Despite the Get prefix, this marks a notice as read, so it requires a login token.
            return Json(bll.GetNoticeRead(item));
        }
        /// <summary>
        /// 榜上有名排行榜列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetWDRankingByPage([FromBody]ParaWenda item)
        {
            return Json(bll.GetWDRankingByPage(item));
        }
        /// <summary>
        /// 排行榜用户个人信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetWendaUserInfo([FromBody]ParaWenda item)
        {
            return Json(bll.GetWendaUserInfo(item));
        }
        /// <summary>
        /// 榜上有名返回列表信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetMyAnswersByPage([FromBody]ParaWenda item)
        {
            return Json(bll.GetMyAnswersByPage(item));
        }
        // <summary>
        // 被阅读榜
        // </summary>
        // <param name="item"></param>
        // <returns></returns>
        [HttpPost]
        public IHttpActionResult GetryList([FromBody]ParaWenda item)
        {
            // The comments above these three actions use // instead of ///, so they are not XML
            // docs and do not appear as summaries.
            return Json(bll.GetryList(item));
        }
        // <summary>
        // 被阅读榜
        // </summary>
        // <param name="item"></param>
        // <returns></returns>
        [HttpPost]
        public IHttpActionResult GetryByPage([FromBody]ParaWenda item)
        {
            return Json(bll.GetryByPage(item));
        }
        // <summary>
        // 被阅读榜详情
        // </summary>
        // <param name="item"></param>
        // <returns></returns>
        [HttpPost]
        public IHttpActionResult GetryDetail([FromBody]ParaWenda item)
        {
            return Json(bll.GetryDetail(item));
        }
        #endregion

    }
}
