/*
 * Returns the top and bottom news category lists. Both actions query the business object and
 * answer a Result with status 30001 when nothing is found. Otherwise they wrap the rows in a
 * NewTypeResult with status 10001, msg "ok" and the list in dataList.
 */
using System;
using System.Collections.Generic;
using System.Web.Http;
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using JDZJModel.Newtonsoft.Json;
using WebApi.Codes;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 资讯分类控制器
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class NewTypeController : ApiController
    {

        private readonly LsfNewTypeBll bll = new LsfNewTypeBll();

        /// <summary>
        /// 新闻资讯区-顶部分类区列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewsType1List([FromBody]ParaNewType item)
        {
            //查询数据
            List<lsfNewType> list = bll.GetSelectList();
            // Null and empty are both treated as not found, so a success reply always carries at
            // least one category.
            if (list == null || list.Count <= 0)
                return Json(new Result { status = 30001, msg = "未查到数据" });//错误码30001：未查到
            
            // The success shape differs from the error shape: NewTypeResult adds dataList, while
            // Result only has status and msg.
            var res = new NewTypeResult();
            res.status = 10001;
            res.msg = "ok";
            res.dataList = list;
            return Json(res);
        }

        /// <summary>
        /// 新闻资讯区-底部分类区列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNewsType2List([FromBody]ParaNewType item)
        {
            //查询数据
            List<lsfNewType> list = bll.GetSelectList2();
            // Same rule as the top list, but the rows come from GetSelectList2, so the two areas
            // can hold different categories.
            if (list == null || list.Count <= 0)
                return Json(new Result { status = 30001, msg = "未查到数据" });//错误码30001：未查到

            var res = new NewTypeResult();
            res.status = 10001;
            res.msg = "ok";
            res.dataList = list;
            return Json(res);
        }
    }
}
