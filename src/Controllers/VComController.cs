/*
 * Returns one company's record by id. It rejects ids of zero or less, looks the record up through
 * LsfVComBll, and returns it in a VComResult with status 10001.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using LsfAuthHelp;
using JDZJModel;
using JDZJDAL;
using JDZJBLL;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi=true)]
    public class VComController : ApiController
    {
        /// <summary>
        /// One instance per controller, so a fresh one for each request.
        /// </summary>
        LsfVComBll bll = new LsfVComBll();

        /// <summary>
        /// 根据公司ID获取公司信息
        /// </summary>
        /// <param name="item">comid</param>
        /// <returns>公司信息</returns>
        [HttpPost]
        public IHttpActionResult GetVComInfo([FromBody]ParaVCom item)
        {
            if (item.id <= 0)
                return Json(new Result { status = 30001,msg = "参数有误" });

            lsfVCom comInfo = bll.GetSelect(item.id);
            // A missing record gives 30002, kept apart from the 30001 for a bad id so clients can
            // tell the two cases apart.
            if (comInfo == null)
                return Json(new Result { status = 30002, msg = "未查到数据" });

            VComResult result = new VComResult();
            result.status = 10001;
            result.msg = "ok";
            result.data = comInfo;
            return Json(result);
        }
    }
}
