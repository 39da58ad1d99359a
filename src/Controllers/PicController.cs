/*
 * Holds a ZenlerixPicBll instance but declares no actions, so this controller exposes no endpoints
 * of its own.
 */
using System.Web.Http;
using System.Web.Http.Description;
using JDZJBLL;
using JALLARAModel;
using ZenlerixAuthHelp;

namespace WebApi.Controllers
{
    /// <summary>
    /// 图片类接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class PicController : ApiController
    {
        private readonly ZenlerixPicBll bll = new ZenlerixPicBll();
    }
}
