/*
 * Groups the 高校 endpoints, all of which call LsfGaoxiaoBll. Two styles exist side by side. The
 * Byj-prefixed actions take an lsfGaoxiao body, check the result themselves and wrap it in a
 * GaoxiaoResult with data or dataList. The other actions pass the body (lsfGaoxiao or ParaEncrypt)
 * through and serialize whatever the business layer returns. Only AddOrEditGaoxiao and
 * IsHasFinishedGaoxiao carry the LoginAuthToken filter.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Web.Security;
using System.Web.SessionState;
using JDZJModel;
using JDZJBLL;
using System.Web.Http.Filters;
using LsfAuthHelp;
using LitJson;
using JDZJDAL;
using LsfComm;
using TLSSigAPIv2;
using CommonSocialAccount;
using System.Net.Mail;
using cn.jpush.api;
using cn.jpush.com.thoughtworks.xstream.core.util;
using cn.jpush.api.push.model.audience;
using cn.jpush.api.push.model;
using cn.jpush.api.common;
using cn.jpush.api.common.resp;
using Aop.Api;
using Aop.Api.Request;
using System.Data.SqlClient;

namespace WebApi.Controllers
{
    /// <summary>
    /// 高校类相关接口
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class GaoxiaoController : ApiController
    {
        private readonly LsfGaoxiaoBll bll = new LsfGaoxiaoBll();

        /// <summary>
        /// 获取高校信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGaoxiaoInfo([FromBody]lsfGaoxiao item)
        {
            // Uses the same business method name as GetGaoxiaoInfoV2 but passes an lsfGaoxiao
            // rather than a ParaEncrypt, so the two endpoints reach different overloads.
            return Json(bll.GetGaoxiaoInfo(item));
        }
        /// <summary>
        /// 获取高校信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoInfo([FromBody]lsfGaoxiao item)
        {
            // Rejects a missing or non-positive id before any lookup.
            if (item.id <= 0)
            {
                return Json(new Result() { status = 30001, msg = "参数有误" });
            }

            lsfGaoxiao m = new lsfGaoxiao();
            m = bll.ByjGetGaoxiaoInfo(item.id);

            // A null result from ByjGetGaoxiaoInfo is the only not-found case. A found record goes
            // into data, not dataList.
            if (m == null)
            {
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            }
            else
            {
                GaoxiaoResult res = new GaoxiaoResult();
                res.status = 10001;
                res.msg = "ok";
                res.data = m;
                return Json(res);
            }
        }

        /// <summary>
        /// 获取高校列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoList([FromBody]lsfGaoxiao item)
        {
            List<lsfGaoxiao> ls = bll.GetList(item);
            // Null and empty lists are both reported as 30001 with no dataList.
            if (ls == null || ls.Count <= 0)
            {
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            }
            else
            {
                GaoxiaoResult res = new GaoxiaoResult();
                res.status = 10001;
                res.msg = "ok";
                res.dataList = ls;
                return Json(res);
            }
        }


        /// <summary>
        /// 获取高校列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetGaoxiaoListByPage([FromBody]lsfGaoxiao item)
        {
            // Paging values come from the lsfGaoxiao body and are applied in the business layer.
            // An empty page returns 30001 rather than an empty dataList, so a client that pages
            // past the last page gets the not-found response.
            List<lsfGaoxiao> ls = bll.ByjGetGaoxiaoListByPage(item);
            if (ls == null || ls.Count <= 0)
            {
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            }
            else
            {
                GaoxiaoResult res = new GaoxiaoResult();
                res.status = 10001;
                res.msg = "ok";
                res.dataList = ls;
                return Json(res);
            }
        }


        /// <summary>
        /// 添加或修改高校信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditGaoxiao([FromBody] ParaEncrypt obj)
        {
            // The ParaEncrypt body is passed through unchanged, and the business layer builds the
            // entire response.
            return Json(bll.AddOrEditGaoxiao(obj));
        }
        /// <summary>
        /// 检测高校是否完成个人高校信息填写
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHasFinishedGaoxiao([FromBody] ParaEncrypt obj)
        {
            return Json(bll.IsHasFinishedGaoxiao(obj));
        }

        /// <summary>
        ///  获取高校信息v2
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGaoxiaoInfoV2([FromBody]ParaEncrypt obj)
        {
            // Reaches the ParaEncrypt overload of GetGaoxiaoInfo.
            return Json(bll.GetGaoxiaoInfo(obj));
        }

        /// <summary>
        ///  获取高校联系人信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGaoxiaoContactInfo([FromBody]ParaEncrypt obj)
        {
            // Contact info is read and edited through the same ParaEncrypt pass-through; the
            // business layer decides the response shape.
            return Json(bll.GetGaoxiaoContactInfo(obj));
        }

        /// <summary>
        ///  编辑高校联系人信息
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult EditGaoxiaoContactInfo([FromBody]ParaEncrypt obj)
        {
            return Json(bll.EditGaoxiaoContactInfo(obj));
        }
        /// <summary>
        ///  获取高校列表
        /// </summary>
        /// <param name="obj"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetGaoxiaoList([FromBody]lsfGaoxiao obj)
        {
            // This differs from ByjGetGaoxiaoList: it calls GetGaoxiaoList rather than GetList and
            // returns the business result unwrapped, with no empty-list check.
            return Json(bll.GetGaoxiaoList(obj));
        }
    }
}
