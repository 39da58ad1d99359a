using JDZJBLL;
using JDZJModel;
using LitJson;
using LsfAuthHelp;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 视频相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class VideoController : ApiController
    {
        /// <summary>
        /// Web API builds a new controller per request, so this BLL instance lives only for one
        /// request. Every action below hands the body to the BLL and returns its result as JSON
        /// unchanged.
        /// </summary>
        YbhVideoBll bll = new YbhVideoBll();
        /// <summary>
        /// 视频列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetVideoListByPage([FromBody] ParaVideo item)
        {
            // Paging and filtering come from ParaVideo. The BLL builds the whole response, status
            // included.
            return Json(bll.GetVideoListByPage(item));
        }
        /// <summary>
        /// 发布职场秀视频
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult Publish([FromBody] ParaVideoPublish item)
        {
            // This requires a login token. The publish rules are checked in the BLL.
            return Json(bll.Publish(item));
        }

        /// <summary>
        /// 获取视频详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetVideoDetail([FromBody] ParaVideo item)
        {
            return Json(bll.GetVideoDetail(item));
        }
        /// <summary>
        /// 获取推荐视频
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetRecommendVideos()
        {
            // This takes no body. The recommendation set is decided entirely in the BLL.
            return Json(bll.GetRecommendVideos());
        }

        /// <summary>
        /// APP用户端获取职场秀视频列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspVideoListByPageU([FromBody] ParaVideo item)
        {
            // GetXspVideoListByPageU is the app user list and GetXspVideoListByPageE is the PC
            // list. They share ParaVideo but call separate BLL methods.
            return Json(bll.GetXspVideoListByPageU(item));
        }
        /// <summary>
        /// 返点APP职场秀
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetBelronexAppXspVideoListByPageU([FromBody] ParaVideo item)
        {
            return Json(bll.GetBelronexAppXspVideoListByPageU(item));
        }
        /// <summary>
        /// PC端获取职场秀列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspVideoListByPageE([FromBody] ParaVideo item)
        {
            return Json(bll.GetXspVideoListByPageE(item));
        }
        /// <summary>
        /// 获取职场秀详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspVideoDetail([FromBody] ParaVideo item)
        {
            return Json(bll.GetXspVideoDetail(item));
        }
        /// <summary>
        /// 轮播职场秀视频列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSlideVideoListByPage([FromBody] ParaVideo item)
        {
            return Json(bll.GetSlideVideoListByPage(item));
        }

        /// <summary>
        /// 点击播放职场秀视频
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateXspView([FromBody] ParaVideo item)
        {
            // This has no login filter, so play counts update for anonymous callers too.
            return Json(bll.UpdateXspView(item));
        }
        /// <summary>
        /// 获取推荐职场秀视频
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspRJVideoList([FromBody] ParaVideo item)
        {
            return Json(bll.GetXspRJVideoList(item));
        }
        /// <summary>
        /// 帖子列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetMyXspVideoListByPage([FromBody] ParaVideo item)
        {
            return Json(bll.GetMyXspVideoListByPage(item));
        }
        /// <summary>
        /// 发视频(帖子)前检查接口
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult CheckBeforePublish([FromBody] ParaVideo item)
        {
            // This needs a login token, like XspPublish, which clients call after this check.
            return Json(bll.CheckBeforePublish(item));
        }
        /// <summary>
        /// 发布职场秀视频
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult XspPublish([FromBody] ParaVideoPublish item)
        {
            return Json(bll.XspPublish(item));
        }
        /// <summary>
        /// 发布视频企业关联信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddXspRelation([FromBody] ParaXspVideo item)
        {
            // This has no LoginAuthToken, unlike AddXspRelationOnPublish below. The BLL receives
            // the body as sent.
            return Json(bll.AddXspRelation(item));
        }
        /// <summary>
        /// 发布职场秀视频刷新企业关联信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddXspRelationOnPublish([FromBody] ParaXspVideo item)
        {
            return Json(bll.AddXspRelationOnPublish(item));
        }

        /// <summary>
        ///获取视频类型
        /// </summary>
        /// <param name="item">paravideo实体</param>
        /// <returns>返回视频类型list</returns>
        [HttpPost]
        public IHttpActionResult GetVideoType([FromBody] ParaVideo item)
        {
            return Json(bll.GetVideoType(item));
        }
        /// <summary>
        /// 可发布视频类型 没有改视频则默认可以发布职场秀
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult VerifyPublish([FromBody] ParaVideo item)
        {
            // Per the summary, a missing video means the caller may publish a 职场秀 by default.
            return Json(bll.VerifyPublish(item));
        }

        /// <summary>
        /// 删除职场秀视频（帖子）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DeleteXspVideo([FromBody] ParaVideo item)
        {
            // Both deletes need a login token. This one removes the video, while DeleteXspRelation
            // removes the PC-side relation.
            return Json(bll.DeleteXspVideo(item));
        }
        /// <summary>
        /// PC端删除职场秀
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DeleteXspRelation([FromBody] ParaVideo item)
        {
            return Json(bll.DeleteXspRelation(item));
        }
        /// <summary>
        /// 修改职场秀视频播放量
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateView1([FromBody] ParaVideo item)
        {
            // The route uses the action name UpdateView1 while the BLL method is UpdateView.
            // Renaming the action changes the URL clients call.
            return Json(bll.UpdateView(item));
        }
        /// <summary>
        /// 报名
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult VideoSignUp([FromBody] ParaVideo item)
        {
            return Json(bll.VideoSignUp(item));
        }
        /// <summary>
        /// 报名列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSignUpListByPage([FromBody] ParaVideo item)
        {
            return Json(bll.GetSignUpListByPage(item));
        }
        /// <summary>
        /// 视频中心报名列表标记/取消待选
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateSignUpState([FromBody] ybhVideoSignUp item)
        {
            // The body binds straight to the ybhVideoSignUp entity, not to a Para type.
            return Json(bll.UpdateSignUpState(item));
        }
        /// <summary>
        /// 增加视频观看记录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddShipin2View([FromBody] ParaEncrypt item)
        {
            // The action name AddShipin2View is the route clients call. The BLL method is AddView
            // and takes a ParaEncrypt body.
            return Json(bll.AddView(item));
        }
        /// <summary>
        /// 修改视频权限
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SetShipin2IsQixuan([FromBody] ParaEncrypt item)
        {
            // This also takes ParaEncrypt, whose handling stays in the BLL.
            return Json(bll.SetShipin2IsQixuan(item));
        }
    }
}
