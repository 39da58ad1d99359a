/*
 * Checks whether a pinning keyword is available and lists the cities where a keyword already
 * exists. GetTopKeySdate validates the request one field at a time and returns the first failure
 * as its own status, from 30001 to 30005. Only then does it ask the business layer, starting from
 * tomorrow, for a message about the keyword. Neither action carries the login token attribute, so
 * the uid check is the only login test.
 */
using JDZJModel;
using LsfAuthHelp;
using System;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;

namespace WebApi.Controllers
{
    /// <summary>
    /// 置顶职位
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobTopInfoController : ApiController
    {
        JDZJBLL.LsfReleaseJobTopInfoBll bll = new JDZJBLL.LsfReleaseJobTopInfoBll();

        /// <summary>
        /// 查询置顶关键词
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetTopKeySdate([FromBody]JDZJModel.lsfReleaseJobTopInfo item)
        {
            if (item.uid <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "未登录或登录超时，请重新登录" });
            }
            // Location 0 passes; only negative values fail.
            if (item.location < 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "未选择置顶位置" });
            }
            // The city must be positive, so 0 counts as no area chosen.
            if (item.city <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30003, msg = "未选择置顶区域" });
            }
            // Trimming makes a key of only spaces count as missing, and the null-conditional
            // operator stops a missing key from throwing.
            if (string.IsNullOrEmpty(item.key?.Trim()))
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30004, msg = "未填写置顶关键词" });
            }
            if (item.days <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30005, msg = "未选择置顶天数" });
            }

            // The start date is midnight of the next day. For example, a request at 15:30 on the
            // 10th asks about the 11th at 00:00 for item.days days. The key is trimmed again so
            // padding never reaches the lookup.
            var msg = bll.GetKeySdate(item.location, item.city, item.key.Trim(), DateTime.Now.AddDays(1).Date, item.days);
            // Status 10001 is returned whatever the message says, so callers must read msg to
            // learn the outcome.
            return Json<JDZJModel.Result>(new JDZJModel.Result { status = 10001, msg = msg });
        }
        /// <summary>
        /// 关键词存在的城市
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobTopCityList([FromBody]JDZJModel.lsfReleaseJobTopInfo item)
        {
            // Unlike the keyword check, this action validates nothing and forwards the whole
            // record.
            return Json<JDZJModel.ReleaseJobTopInfoResult>(bll.GetJobTopCityList(item));
        }
    }
}
