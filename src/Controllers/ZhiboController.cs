/*
 * Forwards POST requests for Zhibo sessions, Yugao entries, job lists, Jqr lists, menus and
 * Guanzhu states to one ZenlerixZhiboBll and returns each result as JSON. Every action except
 * GetSign, BackTuiliu and BackJianhuang binds the body to ParaEncrypt, and those three take no
 * parameters at all. Actions that add, begin, end, edit or delete carry LoginAuthToken, as do the
 * Yugao list, the Guanzhu state list and GetNowZhiboYugao. Sign, detail and the remaining listing
 * actions do not carry it. The only state is the per-request business object, and the controller
 * imposes no call order.
 */
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// Left out of ApiExplorer descriptions; the actions remain reachable.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ZhiboController : ApiController
    {
        /// <summary>
        /// A new instance is created per request along with the controller, so no state carries
        /// over between calls.
        /// </summary>
        private readonly ZenlerixZhiboBll bll = new ZenlerixZhiboBll();

        /// <summary>
        /// 获取直播签名
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSign()
        {
            // Nothing from the request is bound or passed on; whatever GetSign returns is sent
            // back as JSON.
            return Json(bll.GetSign());
        }
        /// <summary>
        /// 获取登录直播所需userSig
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetUserSig([FromBody]ParaEncrypt item)
        {
            // Has no LoginAuthToken attribute, and the ParaEncrypt body is the only input the
            // controller hands on.
            return Json(bll.GetUserSig(item));
        }

        /// <summary>
        /// 新增直播
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddZhibo([FromBody]ParaEncrypt item)
        {
            return Json(bll.AddZhibo(item));
        }
        /// <summary>
        /// 获取最近的直播预告
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetNowZhiboYugao([FromBody]ParaEncrypt item)
        {
            // The action name says Now, but the call goes to GetTodayZhiboYugao; the controller
            // adds no date handling of its own.
            return Json(bll.GetTodayZhiboYugao(item));
        }
        /// <summary>
        /// 开始直播
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult BeginZhiboByYugao([FromBody]ParaEncrypt item)
        {
            // Carries LoginAuthToken, as do EndZhibo and the Yugao edit and delete actions.
            return Json(bll.BeginZhiboByYugao(item));
        }
        /// <summary>
        /// 获取直播分页列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetZhiboListByPage([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetZhiboListByPage(item));
        }
        /// <summary>
        /// 获取首页直播分页列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetZhiboListOfZhuye([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetZhiboListOfZhuye(item));
        }
        /// <summary>
        /// 直播认证
        /// </summary>
        [HttpPost]
        public IHttpActionResult ZhiboRz([FromBody]ParaEncrypt item)
        {
            // ZhiboRz has no LoginAuthToken attribute; the body is forwarded exactly as bound.
            return Json(bll.ZhiboRz(item));
        }
        /// <summary>
        /// 获取直播详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetZhiboInfo([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetZhiboInfo(item));
        }
        /// <summary>
        /// 直播中获取职位列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetZhiboJobListByPage([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetZhiboJobListByPage(item));
        }
        /// <summary>
        /// 直播下结束直播操作
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EndZhibo([FromBody]ParaEncrypt item)
        {
            // Ending a session carries LoginAuthToken, whereas reading the ended session through
            // GetEndZhiboInfo below does not.
            return Json(bll.EndZhibo(item));
        }

        /// <summary>
        /// 获取结束的直播间信息
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetEndZhiboInfo([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetEndZhiboInfo(item));
        }
        /// <summary>
        /// 后台直播预告列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetZhiboYugaoListByPage([FromBody]ParaEncrypt item)
        {
            // The Yugao list carries LoginAuthToken, while reading a single Yugao entry through
            // GetZhiboYugaoInfo does not.
            return Json(bll.GetZhiboYugaoListByPage(item));
        }
        /// <summary>
        /// 查看直播预告详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetZhiboYugaoInfo([FromBody] ParaEncrypt item)
        {
            return Json(bll.GetZhiboYugaoInfo(item));
        }
        /// <summary>
        /// 编辑直播预告
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditZhiboYugao([FromBody]ParaEncrypt item)
        {
            return Json(bll.EditZhiboYugao(item));
        }
        /// <summary>
        /// 后台直播预告删除
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult DelZhiboYugao([FromBody]ParaEncrypt item)
        {
            return Json(bll.DelZhiboYugao(item));
        }

        /// <summary>
        /// 直播下获取机器人列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetZhiboJqrList([FromBody]ParaEncrypt item)
        {
            // No LoginAuthToken here; the Jqr list request passes its ParaEncrypt body straight
            // through.
            return Json(bll.GetZhiboJqrList(item));
        }
        /// <summary>
        /// 直播间关注状态列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetZhiboGuanzhuStateList([FromBody]ParaEncrypt item)
        {
            // One of the few read-only listing actions that carries LoginAuthToken.
            return Json(bll.GetZhiboGuanzhuStateList(item));
        }
        /// <summary>
        /// 获取直播菜单（收藏和直播详情）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetZhiboMenuList([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetZhiboMenuList(item));
        }
        //修改腾讯的后台返回
        [HttpPost]
        public IHttpActionResult BackTuiliu()
        {
            // Takes no parameters and has no LoginAuthToken, so no request body is model-bound;
            // the value returned by BackTuiliu is sent as JSON with status 200.
            return Json(bll.BackTuiliu());
        }
        //修改腾讯的后台返回
        [HttpPost]
        public IHttpActionResult BackJianhuang()
        {
            // Same shape as BackTuiliu, with no parameters and no LoginAuthToken, returning
            // whatever BackJianhuang yields.
            return Json(bll.BackJianhuang());
        }
    }
}
