/*
 * Four [LoginAuthToken] POST actions query favourite jobs and followed companies for a user id
 * through LsfStowJobBll. Each rejects uid <= 0 with 30001 before touching the BLL. List actions
 * return the BLL object as is, or 30002 when it is null. Count actions always answer with status
 * 10001 and put the number in msg as a string.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 职位收藏管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class StowJobController : ApiController
    {
        LsfStowJobBll bll = new LsfStowJobBll();

        /// <summary>
        /// 获取收藏职位列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetStowJobListByPage([FromBody] ParaStowJob item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // Only null counts as no data; any non-null result, however empty, is serialized
            // whole.
            var dataList = bll.GetList(item);
            if (dataList == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            return Json(dataList);
        }

        /// <summary>
        /// 获取收藏职位总数
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetStowCount([FromBody] ParaStowJob item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var count = bll.GetCount(item);
            // Negative counts are clamped to 0, e.g. a count of -1 is sent as msg "0" with status
            // 10001.
            count = count <= 0 ? 0 : count;

            // The count travels as text in msg, e.g. 7 becomes msg "7", so clients must parse it
            // back to a number.
            return Json(new Result { status = 10001, msg = count.ToString() });
        }

        /// <summary>
        /// 获取收藏公司汇总数量
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyStowCount([FromBody] ParaStowJob item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            var count = bll.GetCompanyStowCount(item);
            // Same clamp as GetStowCount: any value below zero is reported as "0".
            count = count <= 0 ? 0 : count;

            return Json(new Result { status = 10001, msg = count.ToString() });
        }

        /// <summary>
        /// 获取我关注公司列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetConcernCompanyStowList([FromBody] ParaStowJob item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // Same null-only rule as GetStowJobListByPage; a non-null list is returned unwrapped.
            var dataList = bll.GetConcernCompanyStowList(item);
            if (dataList == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            return Json(dataList);
        }
    }
}
