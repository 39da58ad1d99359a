/*
 * Exposes POST endpoints that publish, edit, delete, list and fetch records and check a login, all
 * through one LsfShuPinBll. A record id plus pwd acts as the credential for DelShuPin and
 * ShuPinLogin. Each action checks the posted ParaShuPin in a fixed order and returns on the first
 * failure with a Result carrying a 3xxxx status. These numbers are assigned per action, so the
 * same code means different things in different actions. Success returns status 10001, or the
 * BLL's data object serialized as JSON.
 */
using JDZJBLL;
using JDZJModel;
using LsfComm;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using System.Security.Cryptography;
using LsfAuthHelp;
using System.Timers;
using cn.jpush.api.push.mode;
using WxJsApiPay;
using Aop.Api.Request;
using Aop.Api.Domain;
using cn.jpush.api;
using LitJson;
using Aop.Api;

namespace WebApi.Controllers
{
    /// <summary>
    /// 人才管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ShuPinController : ApiController
    {
        /// <summary>
        /// Shared by every action. Return values of Insert, Delete, Update and Exist are read as
        /// counts, where zero or less means failure.
        /// </summary>
        LsfShuPinBll bll = new LsfShuPinBll();

        /// <summary>
        /// 发布简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddShuPin([FromBody] ParaShuPin item)
        {
            // Checks run top to bottom and the first failing one picks the status, so a request
            // missing both name and phone gets 30001, not 30005.
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30001, msg = "职位名称为空" });
            }
            // A count of zero passes; only negative values are rejected.
            if (item.num < 0)
            {
                return Json(new Result { status = 30002, msg = "招聘人数有误" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30003, msg = "招聘单位为空" });
            }
            if (string.IsNullOrEmpty(item.lxr))
            {
                return Json(new Result { status = 30004, msg = "联系人为空" });
            }
            if (string.IsNullOrEmpty(item.phone))
            {
                return Json(new Result { status = 30005, msg = "联系电话为空" });
            }
            // The format check runs only after the empty check, so an empty phone is reported as
            // 30005 rather than 30006.
            if (!LsfComm.dataValidate.IsPhoneNumber(item.phone))
            {
                return Json(new Result { status = 30006, msg = "联系电话格式有误" });
            }
            if (string.IsNullOrEmpty(item.email))
            {
                return Json(new Result { status = 30007, msg = "邮箱为空" });
            }
            // As with phone, an empty email is caught above as 30007 before this format check can
            // give 30008.
            if (!LsfComm.dataValidate.IsMail(item.email))
            {
                return Json(new Result { status = 30008, msg = "邮箱格式错误" });
            }
            // sheng, shi, xian and jie must all be positive and address non-empty; any one failing
            // gives the same 30009, e.g. sheng 5, shi 0 fails here.
            if (item.sheng <= 0 || item.shi <= 0 || item.xian <= 0 || item.jie <= 0 || string.IsNullOrEmpty(item.address))
            {
                return Json(new Result { status = 30009, msg = "地址信息有误" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30010, msg = "具体要求为空" });
            }

            // When jsdata is supplied it overwrites jsdate before the insert; an empty jsdata
            // leaves whatever jsdate was posted.
            if (!string.IsNullOrEmpty(item.jsdata))
            {
                item.jsdate = item.jsdata;
            }

            // Only reached after every field check has passed; a return of zero or less from
            // Insert is reported as 30011.
            if (bll.Insert(item) <= 0)
            {
                return Json(new Result { status = 30011, msg = "发布失败" });
            }

            return Json(new Result { status = 10001, msg = "发布成功" });
        }
        /// <summary>
        /// 删除简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult DelShuPin([FromBody] ParaShuPin item)
        {
            // Only negative ids are rejected here, so id 0 passes, while GetShuPinInfo and
            // ShuPinLogin require id > 0; pwd must be non-empty.
            if (item.id < 0 || string.IsNullOrEmpty(item.pwd))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // id and pwd go to Delete together, so whether the password matches is decided inside
            // the BLL call, and any non-positive result becomes 30002.
            if (bll.Delete(item.id, item.pwd) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
        /// <summary>
        /// 获取简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShuPinListByPage([FromBody] ParaShuPin item)
        {
            // The whole posted item is passed as the query input; only a null result gives 30001,
            // and any non-null result is serialized as is.
            var dataList = bll.GetList(item);
            if (dataList == null)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }

            return Json(dataList);
        }
        /// <summary>
        /// 获取简历详情
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShuPinInfo([FromBody] ParaShuPin item)
        {
            if (item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Reached only with id > 0; a null result means no matching record and yields 30002.
            var dataList = bll.GetSelect(item);
            if (dataList == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            return Json(dataList);
        }

        /// <summary>
        /// 简历管理平台登录
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ShuPinLogin([FromBody] ParaShuPin item)
        {
            if (item.id <= 0 || string.IsNullOrEmpty(item.pwd))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            // Exist returning zero or less means no record matched that id and pwd pair, reported
            // as 30002.
            if (bll.Exist(item.id, item.pwd) <= 0)
            {
                return Json(new Result { status = 30002, msg = "密码错误，登录失败" });
            }

            return Json(new Result { status = 10001, msg = "登录成功" });
        }

        /// <summary>
        /// 修改简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult EditShuPin([FromBody] ParaShuPin item)
        {
            // Same checks and codes 30001–30010 as AddShuPin, followed by a pwd check (30011), so
            // an Update failure moves to 30012.
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30001, msg = "职位名称为空" });
            }
            if (item.num < 0)
            {
                return Json(new Result { status = 30002, msg = "招聘人数有误" });
            }
            if (string.IsNullOrEmpty(item.coname))
            {
                return Json(new Result { status = 30003, msg = "招聘单位为空" });
            }
            if (string.IsNullOrEmpty(item.lxr))
            {
                return Json(new Result { status = 30004, msg = "联系人为空" });
            }
            if (string.IsNullOrEmpty(item.phone))
            {
                return Json(new Result { status = 30005, msg = "联系电话为空" });
            }
            if (!LsfComm.dataValidate.IsPhoneNumber(item.phone))
            {
                return Json(new Result { status = 30006, msg = "联系电话格式有误" });
            }
            if (string.IsNullOrEmpty(item.email))
            {
                return Json(new Result { status = 30007, msg = "邮箱为空" });
            }
            if (!LsfComm.dataValidate.IsMail(item.email))
            {
                return Json(new Result { status = 30008, msg = "邮箱格式错误" });
            }
            if (item.sheng <= 0 || item.shi <= 0 || item.xian <= 0 || item.jie <= 0 || string.IsNullOrEmpty(item.address))
            {
                return Json(new Result { status = 30009, msg = "地址信息有误" });
            }
            if (string.IsNullOrEmpty(item.des))
            {
                return Json(new Result { status = 30010, msg = "具体要求为空" });
            }
            if (string.IsNullOrEmpty(item.pwd))
            {
                return Json(new Result { status = 30011, msg = "密码为空" });
            }

            // The whole item, including pwd, goes to Update; nothing in this action checks id
            // before the call.
            if (bll.Update(item) <= 0)
            {
                return Json(new Result { status = 30012, msg = "修改失败" });
            }

            return Json(new Result { status = 10001, msg = "修改成功" });
        }
    }
}
