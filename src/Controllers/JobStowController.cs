/*
 * Checks, adds and removes a user's saved jobs (uid, relid) and followed companies (uid, comid).
 * Each action first rejects any required id at or below zero with status 30001. It then calls
 * LsfJobStowBll and maps the int it returns: a positive value means found or done (10001), and
 * zero or less means not found (10002) or failed (30002). Every action except PersonalIsHasStowJob
 * is marked LoginAuthToken.
 */
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using Newtonsoft.Json;
using JDZJBLL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using Swagger.Net.Annotations;
using LsfAuthHelp;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class JobStowController : ApiController
    {
        private readonly LsfJobStowBll bllJobStow = new LsfJobStowBll();


        [HttpPost]
        public IHttpActionResult PersonalIsHasStowJob(
            [FromBody]ParaJobStow item)
        {
            // A lookup needs only uid and relid to be positive; cuid is not checked here.
            if (item.uid <= 0 || item.relid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // IsExist yields the saved record's id, and anything at or below zero means not saved.
            // A found id goes back as msg text, so id 57 gives status 10001 and msg "57".
            int id = bllJobStow.IsExist(item.uid, item.relid);
            if (id <= 0)
            {
                Result result = new Result { status = 10002, msg = "未收藏" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = id.ToString() };
                return Json(result);
            }
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult PersonalStowJob(
            [FromBody]ParaJobStow item)
        {
            // Saving also needs cuid, which goes to Insert with the other two. All three must be
            // positive or the request stops with 30001.
            if (item.uid <= 0 || item.cuid <= 0 || item.relid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // Only a positive result counts as saved; any value at or below zero is answered with
            // 30002.
            int bl = bllJobStow.Insert(item.uid, item.cuid, item.relid);
            if (bl <= 0)
            {
                Result result = new Result { status = 30002, msg = "收藏失败" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = "收藏成功" };
                return Json(result);
            }
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult PersonalStowJobCancel(
            [FromBody]ParaJobStow item)
        {
            // Cancelling matches on uid and relid only, the same pair the lookup uses.
            if (item.uid <= 0 || item.relid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // Only a positive result from Delete counts as cancelled; zero or less gives 30002.
            int bl = bllJobStow.Delete(item.uid, item.relid);
            if (bl <= 0)
            {
                Result result = new Result { status = 30002, msg = "取消收藏失败" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = "取消收藏成功" };
                return Json(result);
            }
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetWhetherConcernCompanyStow(
            [FromBody]ParaCompanyStow item)
        {
            if (item.uid <= 0 || item.comid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // Works like PersonalIsHasStowJob, but for companies: a positive id comes back as msg
            // with 10001, and anything else gives 10002.
            int id = bllJobStow.IsExistWhetherConcernCompanyStow(item.uid, item.comid);
            if (id <= 0)
            {
                Result result = new Result { status = 10002, msg = "未收藏" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = id.ToString() };
                return Json(result);
            }
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConcernCompanyStow(
            [FromBody]ParaCompanyStow item)
        {
            if (item.uid <= 0 || item.comid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // A company BLL is made per call because the controller's field holds only the stow
            // BLL.
            LsfCompanyBll bllCom = new LsfCompanyBll();
            // GetUidByCid turns the company id into the value passed as InsertConcernCompany's
            // second argument, so unlike cuid for jobs, the client does not send it.
            int cid = bllCom.GetUidByCid(item.comid);
            int bl = bllJobStow.InsertConcernCompany(item.uid, cid, item.comid);
            if (bl <= 0)
            {
                Result result = new Result { status = 30002, msg = "收藏失败" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = "收藏成功" };
                return Json(result);
            }
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult CancelConcernCompanyStow(
    [FromBody]ParaCompanyStow item)
        {
            if (item.uid <= 0 || item.comid <= 0)
            {
                Result result = new Result { status = 30001, msg = "参数有误" };
                return Json(result);
            }
            // Removal matches on uid and comid, and only a positive result counts as cancelled.
            int bl = bllJobStow.DeleteConcernCompanyStow(item.uid, item.comid);
            if (bl <= 0)
            {
                Result result = new Result { status = 30002, msg = "取消收藏失败" };
                return Json(result);
            }
            else
            {
                Result result = new Result { status = 10001, msg = "取消收藏成功" };
                return Json(result);
            }
        }




    }
}
