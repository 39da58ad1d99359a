/*
 * Serves the channel endpoints: the default channel list, the channels subscribed under a posted
 * user parameter, and saving a subscription. Each POST action hands its body unchanged to one
 * shared business object and serializes whatever that returns as JSON.
 * ApiExplorerSettings(IgnoreApi = true) keeps the controller out of generated API descriptions.
 */
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using JDZJModel.Newtonsoft.Json;
using WebApi.Codes;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 阅帮忙频道控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewType2Controller : ApiController
    {

        /// <summary>
        /// Web API creates a new controller for each request, so this business object is rebuilt
        /// per request and holds no state between calls.
        /// </summary>
        private readonly YbhNewType2Bll newType2Bll = new YbhNewType2Bll();


        /// <summary>
        /// 默认频道列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetList()
        {
            return Json(newType2Bll.GetList());
        }

        /// <summary>
        /// 我订阅的频道
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListByUID([FromBody]ParaUNewType item)
        {
            return Json(newType2Bll.GetListByUID(item));
        }


        /// <summary>
        /// 保存频道订阅
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult SaveOrderedList([FromBody]ParaUNewTypeSave item)
        {
            return Json(newType2Bll.SaveOrderedList(item));
        }

    }
}
