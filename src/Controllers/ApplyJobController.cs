/*
 * Answers interview-appointment queries for a user through LsfApplyJobBll. Each POST action first
 * turns a uid of zero or below into status 30001, then asks for a list, a total count or a count
 * for one resume. Replies are a Result carrying a numeric status and a msg, except the list
 * action, which relays the business layer's ApplyJobResult as is. Every action is marked
 * LoginAuthToken.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System.Web.Http;

namespace WebApi.Controllers
{
    //Controller模块名
    //url访问地址 ： http://域名/api/Controller模块名/方法名
    
    /// <summary>
    /// 约面管理
    /// </summary>
    [System.Web.Http.Description.ApiExplorerSettingsAttribute(IgnoreApi = true)]
    public class ApplyJobController : ApiController
    {
        #region 变量声明
        /// <summary>
        /// 约面业务处理
        /// </summary>
        private readonly LsfApplyJobBll bll = new LsfApplyJobBll();
        #endregion

        #region 约面管理
        /// <summary>
        /// 查询约面列表
        /// </summary>
        /// <param name="item">ParaApplyJob</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetApplyJobListByPage([FromBody] ParaApplyJob item)
        {
            // A uid of zero or below is treated as missing and stops the request before any query.
            if (item.uid <= 0)
            {
                Result model = new Result
                {
                    status = 30001,
                    msg = "参数有误"
                };
                return Json(model);
            }

            // Only a null result is mapped to 30002 below, so an ApplyJobResult with no rows still
            // reaches the client unchanged.
            ApplyJobResult resultAJR = bll.GetList(item);
            if (resultAJR == null)
            {
                Result modelR = new Result
                {
                    status = 30002,
                    msg = "未查到数据"
                };
                return Json(modelR);
            }

            return Json(resultAJR);
        }

        /// <summary>
        /// 获取约面数
        /// </summary>
        /// <param name="item">ParaApplyJob</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetApplyJobCount([FromBody] ParaApplyJob item)
        {
            if (item.uid <= 0)
            {
                Result model = new Result
                {
                    status = 30001,
                    msg = "参数有误"
                };
                return Json(model);
            }
            int count = bll.GetCount(item);
            // Negative counts from the business layer are clamped, so -1 becomes 0 and the client
            // never sees a negative number.
            count = (count <= 0) ? 0 : count;
            // Success carries the count as text in msg, so a count of 3 gives status 10001 and msg
            // "3".
            Result resultRET = new Result
            {
                status = 10001,
                msg = count.ToString()
            };
            return Json(resultRET);
        }

        /// <summary>
        /// 获取指定简历的约面信息
        /// </summary>
        /// <param name="item">ParaApplyJob</param>
        /// <returns>IHttpActionResult</returns>
        [System.Web.Http.HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetaJobApplyInfo([FromBody] ParaApplyJob item)
        {
            if (item.uid <= 0)
            {
                Result model = new Result
                {
                    status = 30001,
                    msg = "参数有误"
                };
                return Json(model);
            }

            // resid gets the same 30001 reply as uid, so the client cannot tell which of the two
            // parameters was rejected.
            if (item.resid <= 0)
            {
                Result model = new Result
                {
                    status = 30001,
                    msg = "参数有误"
                };
                return Json(model);
            }
            int count = bll.GetaJobApplyInfo(item);
            // Zero or below means no delivery exists for this resume and gives 10002; a positive
            // count, such as 2, gives 10001 with msg "2".
            if (count <= 0)
            {
                Result resultRET = new Result
                {
                    status = 10002,
                    msg = "未投递过简历"
                };
                return Json(resultRET);
            }
            else
            {
                Result resultRET = new Result
                {
                    status = 10001,
                    msg = count.ToString()
                };
                return Json(resultRET);
            }
        }
        #endregion
    }
}
