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
            NewsAreaResult msg = bll.GetIndexJinqiXiaozhaoList(item);
            return Json(msg);

        }

        [HttpPost]
        public IHttpActionResult GetXiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetXiaozhaoListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetXiaozhaoInfo(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetXiaozhaoInfo(item);
            return Json(msg);
        }



        [HttpPost]
        public IHttpActionResult GetGaoxiaozphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetGaoxiaozphListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetShiyedanweiListOfIndex(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetShiyedanweiListOfIndex(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetzphListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetshuangxuanhuiListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetshuangxuanhuiListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetGaoxiaoShuangxuanhuiListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetGaoxiaoShuangxuanhuiListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetqiyexiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.GetqiyexiaozhaoListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetxuanjianghuiListByPage(
            [FromBody] lsfXuanjianghui item)
        {
            XuanjianghuiResult msg = bll.GetxuanjianghuiListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult GetzhaopinjianzhangListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsResult msg = bll.GetzhaopinjianzhangListByPage(item);
            return Json(msg);
        }










        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoQiyexiaozhaoListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.ByjGetGaoxiaoQiyexiaozhaoListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoXuanjianghuiListByPage(
            [FromBody] lsfXuanjianghui item)
        {
            XuanjianghuiResult msg = bll.ByjGetGaoxiaoXuanjianghuiListByPage(item);
            return Json(msg);
        }











        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoShuangxuanhuiJqzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.ByjGetGaoxiaoShuangxuanhuiJqzphListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoShuangxuanhuiWqzphListByPage(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.ByjGetGaoxiaoShuangxuanhuiWqzphListByPage(item);
            return Json(msg);
        }

        [HttpPost]
        public IHttpActionResult ByjGetXiaozhaoInfo(
            [FromBody] lsfNewsArea item)
        {
            NewsAreaResult msg = bll.ByjGetXiaozhaoInfo(item);
            return Json(msg);
        }






    }
}
