/*
 * Exposes news-area list and detail queries over POST, each a one-line pass-through to a single
 * LsfNewsAreaBll whose typed result is returned as JSON. Most actions take an lsfNewsArea body and
 * return NewsAreaResult. The two xuanjianghui list actions take lsfXuanjianghui and return
 * XuanjianghuiResult, and GetzhaopinjianzhangListByPage returns NewsResult. No action is marked
 * LoginAuthToken or checks its input, so paging, filtering and status codes all come from the BLL.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using JDZJDAL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class NewsAreaController : ApiController
    {
        private readonly LsfNewsAreaBll bll = new LsfNewsAreaBll();










        [HttpPost]
        public IHttpActionResult GetIndexJinqiXiaozhaoList(
            [FromBody] lsfNewsArea item)
        {
            // The same lsfNewsArea type carries both list filters and detail keys, so which of its
            // fields count for each action is set by the matching BLL method.
            NewsAreaResult result = bll.GetIndexJinqiXiaozhaoList(item);
            return Json(result);

        }

        [HttpPost]
        public IHttpActionResult GetXiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetXiaozhaoListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetXiaozhaoInfo(
            [FromBody] lsfNewsArea item)
        {
            // This detail action returns the same NewsAreaResult type as the list actions; what it
            // fills in is decided by the BLL.
            NewsAreaResult result = bll.GetXiaozhaoInfo(item);
            return Json(result);
        }



        [HttpPost]
        public IHttpActionResult GetGaoxiaozphListByPage(
            [FromBody] lsfNewsArea item)
        {
            // Each list kind has its own BLL method even where the body and result types match, so
            // changing one list leaves the others as they are.
            NewsAreaResult result = bll.GetGaoxiaozphListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetShiyedanweiListOfIndex(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetShiyedanweiListOfIndex(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetzphListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetshuangxuanhuiListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetshuangxuanhuiListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetGaoxiaoShuangxuanhuiListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetGaoxiaoShuangxuanhuiListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetqiyexiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.GetqiyexiaozhaoListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetxuanjianghuiListByPage(
            [FromBody] lsfXuanjianghui item)
        {
            // Takes lsfXuanjianghui rather than lsfNewsArea, so clients must send that type's
            // fields, and the reply is a XuanjianghuiResult.
            XuanjianghuiResult result = bll.GetxuanjianghuiListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult GetzhaopinjianzhangListByPage(
            [FromBody] lsfNewsArea item)
        {
            // The only action here that returns NewsResult instead of NewsAreaResult.
            NewsResult result = bll.GetzhaopinjianzhangListByPage(item);
            return Json(result);
        }










        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoQiyexiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            // Byj-prefixed actions call their own Byj methods in the BLL, apart from the
            // unprefixed ones, so GetXiaozhaoInfo and ByjGetXiaozhaoInfo can change independently.
            NewsAreaResult result = bll.ByjGetGaoxiaoQiyexiaozhaoListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoXuanjianghuiListByPage(
            [FromBody] lsfXuanjianghui item)
        {
            // The Byj counterpart of GetxuanjianghuiListByPage, taking the same lsfXuanjianghui
            // body and returning XuanjianghuiResult.
            XuanjianghuiResult result = bll.ByjGetGaoxiaoXuanjianghuiListByPage(item);
            return Json(result);
        }











        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoShuangxuanhuiJqzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            // The Jqzph and Wqzph variants share body and result types but call different BLL
            // methods.
            NewsAreaResult result = bll.ByjGetGaoxiaoShuangxuanhuiJqzphListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoShuangxuanhuiWqzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.ByjGetGaoxiaoShuangxuanhuiWqzphListByPage(item);
            return Json(result);
        }

        [HttpPost]
        public IHttpActionResult ByjGetXiaozhaoInfo(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult result = bll.ByjGetXiaozhaoInfo(item);
            return Json(result);
        }






    }
}
