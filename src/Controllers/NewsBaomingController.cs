/*
 * Forwards registration requests to one LsfNewsBaomingBll. IsHasNewsBaoming and AddNewsBaoming
 * take an lsfNewsBaoming and return a Result. The four ParaEncrypt actions return a string-keyed
 * dictionary, serialized as a JSON object. The first four actions are marked LoginAuthToken;
 * GetBaomingCompanyInfo and GetBaomingShuangxuanhuiListByPage are not.
 */
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http;
using JDZJModel;
using JDZJBLL;
using System.Net.Http.Headers;
using Tencent;
using LsfComm;

using WebApi.Common;
using LsfAuthHelp;
using Swagger.Net.Annotations;

namespace WebApi.Controllers
{
    [System.Web.Http.Description.ApiExplorerSettings(IgnoreApi = true)]
    public class NewsBaomingController : ApiController
    {
        private readonly LsfNewsBaomingBll bll = new LsfNewsBaomingBll();


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHasNewsBaoming([FromBody] lsfNewsBaoming item)
        {
            // The existence check and its status codes live in the BLL; this action only
            // serializes the Result.
            Result result = bll.IsHasNewsBaoming(item);
            return Json(result);
        }


        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddNewsBaoming([FromBody] lsfNewsBaoming item)
        {
            Result result = bll.AddNewsBaoming(item);
            return Json(result);
        }



        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetBaomingCompanyListByPage(
            [FromBody]ParaEncrypt obj)
        {
            // The empty dictionary is replaced at once by the BLL's, whose keys become the JSON
            // property names.
            Dictionary<string, object> di = new Dictionary<string, object>();
            di = bll.GetBaomingCompanyListByPage(obj);
            return Json(di);
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult SetBaomingState(
        [FromBody]ParaEncrypt obj)
        {
            Dictionary<string, object> di = new Dictionary<string, object>();
            // Although it changes state, SetBaomingState replies in the same dictionary shape as
            // the queries.
            di = bll.SetBaomingState(obj);
            return Json(di);
        }

        [HttpPost]
        public IHttpActionResult GetBaomingCompanyInfo(
            [FromBody]ParaEncrypt obj)
        {
            Dictionary<string, object> di = new Dictionary<string, object>();
            // Unlike the company list above, this lookup carries no LoginAuthToken attribute.
            di = bll.GetBaomingCompanyInfo(obj);
            return Json(di);
        }

        [HttpPost]
        public IHttpActionResult GetBaomingShuangxuanhuiListByPage(
            [FromBody]ParaEncrypt obj)
        {
            Dictionary<string, object> di = new Dictionary<string, object>();
            di = bll.GetBaomingShuangxuanhuiListByPage(obj);
            return Json(di);
        }


    }
}
