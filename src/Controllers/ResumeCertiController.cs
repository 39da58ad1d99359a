/*
 * Lists, reads, updates, adds and deletes a résumé's certificates. Each action checks the required
 * ids and, for writes, the type, name and remark texts, answering 30001 on bad input. It then
 * calls the business layer, answering 30002 when nothing is found or the write returns zero or
 * less, and 10001 on success. The read actions lack the login token attribute, while the three
 * writes have it.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using System;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using WebApi.Models;

namespace WebApi.Controllers
{
    /// <summary>
    /// 简历证书
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeCertiController : ApiController
    {
        LsfResumeCertiBll bll = new LsfResumeCertiBll();

        /// <summary>
        /// 简历证书信息列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeCertiList([FromBody]JDZJModel.lsfResumeCerti item)
        {
            // jaID is not checked, so zero or any other value passes through to the list query.
            if (item.uid <= 0 || item.resid <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }

            var list = bll.GetList(item.uid, item.resid,item.jaID);

            // Null and empty lists are treated alike, so a caller never gets a success status with
            // no rows.
            if (list == null || list.Count <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "未查到数据" });
            }

            // Only dataList is filled here, while the single-record action fills data instead.
            JDZJModel.ResumeCertiResult model = new JDZJModel.ResumeCertiResult();
            model.status = 10001;
            model.msg = "ok";
            model.dataList = list;
            return Json<JDZJModel.ResumeCertiResult>(model);
        }

        /// <summary>
        /// 简历证书信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeCertiInfo([FromBody]JDZJModel.lsfResumeCerti item)
        {
            // A single certificate is identified by its own id, not by resid as in the list query.
            if (item.uid <= 0 || item.id<=0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }

            // The lookup passes uid together with the id.
            var model = bll.GetSelect(item.uid, item.id);

            if (model == null)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "未查到数据" });
            }

            JDZJModel.ResumeCertiResult result = new JDZJModel.ResumeCertiResult();
            result.status = 10001;
            result.msg = "ok";
            result.data = model;
            return Json<JDZJModel.ResumeCertiResult>(result);
        }

        /// <summary>
        /// 修改简历证书信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult UpdateResumeCerti([FromBody]JDZJModel.lsfResumeCerti item)
        {
            // Update needs the certificate id while add needs resid. IsNullOrEmpty lets strings
            // made only of spaces through, so a blank-looking name passes.
            if (item.uid <= 0 || item.id<=0 || string.IsNullOrEmpty(item.type) || string.IsNullOrEmpty(item.name) || string.IsNullOrEmpty(item.remark))
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }

            // The whole record is passed on, so any other fields it carries also reach the
            // business layer.
            var i = bll.Update(item);

            // Any result of zero or less is reported as a failed update.
            if (i <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "修改失败" });
            }
            return Json<JDZJModel.Result>(new JDZJModel.Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 新增简历证书信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddResumeCerti([FromBody]JDZJModel.lsfResumeCerti item)
        {
            // These are the same text checks as for update, but they require resid instead of id.
            if (item.uid <= 0 || item.resid<=0 || string.IsNullOrEmpty(item.type) || string.IsNullOrEmpty(item.name) || string.IsNullOrEmpty(item.remark))
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }

            var i = bll.Insert(item);

            if (i <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "添加失败" });
            }
            // On success msg carries the number Insert returned as text; for example 57 comes back
            // as "57", so clients must read that value from msg.
            return Json<JDZJModel.Result>(new JDZJModel.Result { status = 10001, msg = i.ToString() });
        }

        /// <summary>
        /// 删除简历证书信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult DelResumeCerti([FromBody]JDZJModel.lsfResumeCerti item)
        {
            // Deletion, like reading one record, needs only uid and the certificate id.
            if (item.uid <= 0 || item.id<=0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30001, msg = "参数有误" });
            }

            // Only uid and id are passed on, so every other field of the posted record is ignored.
            var i = bll.Delete(item.uid,item.id);

            if (i <= 0)
            {
                return Json<JDZJModel.Result>(new JDZJModel.Result { status = 30002, msg = "删除失败" });
            }
            // Status 10001 is sent only when Delete returns more than zero.
            return Json<JDZJModel.Result>(new JDZJModel.Result { status = 10001, msg = "删除成功" });
        }
    }
}
