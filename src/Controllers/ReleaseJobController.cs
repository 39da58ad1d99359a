/*
 * Exposes POST endpoints for posted jobs, job search, job statistics, company addresses and
 * company promo pictures, and adds no business logic of its own. Most actions bind the JSON body
 * to a parameter type, pass it to the shared ZenlerixReleaseJobBll instance, and serialize the
 * result with Json(). Some actions wrap results in a Result envelope whose status is 10001 on
 * success and 30001, 30002 or 30003 on failure, with a Chinese msg. Actions that change owned data
 * read the signed-in user with GenerateToken.GetTokenModel("") and pass that id as uid, so the
 * owner comes from the token and not from the body. DelJob also parses a JSON reply from the
 * business layer and then starts a background sync call.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Web;
using System.Web.Http;
using System.Web.Http.Description;
using System.Net.Http;
using System.Net.Http.Headers;
using JALLARAModel;
using JDZJBLL;
using ZenlerixAuthHelp;
using LitJson;
using System.Threading.Tasks;

namespace WebApi.Controllers
{
    /// <summary>
    /// IgnoreApi hides this controller from Web API's API description (help pages and explorers);
    /// the routes still accept requests.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ReleaseJobController : ApiController
    {
        /// <summary>
        /// Web API normally builds a new controller for each request, so this business-layer
        /// instance is not shared between requests. Every ReleaseJob action below uses it.
        /// </summary>
        private readonly ZenlerixReleaseJobBll bllReleaseJob = new ZenlerixReleaseJobBll();
        /// <summary>
        /// 获取企业发布的职位列表（按发布时间倒序）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobListByPage([FromBody]ParaReleaseJob item)
        {
            // The business layer returns the page and a total in count.
            ReleaseJobResult obj = bllReleaseJob.GetJobListByPage(item);
            // A null result and an empty page are handled the same way: a query that matches
            // nothing returns status 30001 and not an empty list.
            if (obj == null || obj.count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 获取企业校园招聘的职位列表（按发布时间倒序）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspJobListByPage([FromBody]ParaReleaseJob item)
        {
            // Campus-recruitment variant of the paged list. It uses the same empty check and the
            // same 30001 reply.
            ReleaseJobResult obj = bllReleaseJob.GetXspJobListByPage(item);
            if (obj == null || obj.count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 获取双选会报名列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListByPageOfShuangxuanhuiBaoming([FromBody]ParaEncrypt obj)
        {
            // The business method's result is cast to Dictionary<string, object> before
            // serialization. If it returns any other type at runtime, the cast throws
            // InvalidCastException and the request fails.
            return Json((Dictionary<string, object>)bllReleaseJob.GetListByPageOfShuangxuanhuiBaoming(obj));
        }
        /// <summary>
        /// 获取企业发布的职位列表（按发布时间倒序,兼职/微招聘除外）
        /// JZW关闭机制 不查询企业关闭简历投递机制的职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult HasReleaseJob([FromBody]ParaReleaseJob item)
        {
            // The business result is returned as-is. A null or empty result gets no envelope,
            // unlike GetJobListByPage.
            return Json(bllReleaseJob.HasReleaseJob(item));
        }
        /// <summary>
        /// 获取企业发布职位数量
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobCount([FromBody]ParaReleaseJob item)
        {
            // The count is not checked. Zero is a valid answer here.
            int count = bllReleaseJob.GetJobCount(item);
            // The count is sent as text in msg with success status, for example 5 becomes msg "5".
            // Callers must parse msg to get the number.
            return Json(new Result() { status = 10001, msg = count.ToString() });
        }
        /// <summary>
        /// 获取职位详细信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobInfo([FromBody]ParaReleaseJob item)
        {
            // Zero and negative ids are rejected before any query. Here 30001 means a bad
            // parameter and 30002 means not found, which differs from the list endpoints, where
            // 30001 means no data.
            if (item.id <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            // Only the id is used. Compare GetJobInfo2, which also passes uid and wstype.
            zenlerixReleaseJob model = bllReleaseJob.GetJobInfo(item.id);
            if (model == null)
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            // The single job is wrapped in a ReleaseJobResult with status 10001, msg "ok" and the
            // model in data, so clients read it the same way as list replies.
            ReleaseJobResult obj = new ReleaseJobResult();
            obj.status = 10001;
            obj.msg = "ok";
            obj.data = model;
            return Json(obj);
        }
        /// <summary>
        /// 获取职位详细信息2
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobInfo2([FromBody]ParaReleaseJob item)
        {
            if (item.id <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            // Same id check and envelope as GetJobInfo. The body's uid and wstype are passed to
            // the business layer unchanged, without any check.
            zenlerixReleaseJob model = bllReleaseJob.GetJobInfo2(item.id, item.uid, item.wstype);
            if (model == null)
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            ReleaseJobResult obj = new ReleaseJobResult();
            obj.status = 10001;
            obj.msg = "ok";
            obj.data = model;
            return Json(obj);
        }
        /// <summary>
        /// 获取附近的职位（按发布时间倒序）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobListByLocation([FromBody]ParaReleaseJob item)
        {
            // All six coordinates (three longitude/latitude pairs) must be strictly positive. A
            // request with lng = -0.1, or any value of 0, gets 30001, so points west of Greenwich
            // or south of the equator cannot be queried through this check.
            if (item.lng <= 0 || item.lat <= 0 || item.lng1 <= 0 || item.lat1 <= 0 || item.lng2 <= 0 || item.lat2 <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            ReleaseJobResult obj = bllReleaseJob.GetJobListByLocation(item);
            // A null result or a zero count gives 30002 here, not the 30001 used by
            // GetJobListByPage.
            if (obj == null || obj.count <= 0)
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 获取职位列表接口（为放心APP做首页推荐及职位搜索用）
        /// 只获取审核通过且未过期的职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobListByPageOfRpoV1([FromBody]ParaReleaseJob item)
        {
            // No null or empty check. Whatever the business layer returns is serialized, so a null
            // result is sent as JSON null.
            ReleaseJobOfBelronexAppIndexResult obj = bllReleaseJob.GetJobListByPageOfRpoV1(item);
            return Json(obj);
        }
        /// <summary>
        /// 获取职位详情接口（为放心APP用）
        /// 只获取审核通过且未过期的职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobInfoOfRpoV1([FromBody]ParaReleaseJob item)
        {
            // Detail lookup for the same consumer as GetJobListByPageOfRpoV1. It does no id
            // validation here and no envelope is added.
            ReleaseJobResult obj = bllReleaseJob.GetJobInfoOfRpoV1(item);
            return Json(obj);
        }
        /// <summary>
        /// 获取职位列表接口（网站用）
        /// 只获取审核通过且未过期的转发职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetFxJobListByPageOfRpoV1([FromBody]ParaReleaseJob item)
        {
            // Returns the business layer's dictionary unchanged, with no cast needed because the
            // method is already typed as a dictionary.
            Dictionary<string, object> obj = bllReleaseJob.GetFxJobListByPageOfRpoV1(item);
            return Json(obj);
        }
        /// <summary>
        /// 获取职位转发页面的数据（网站用）
        /// 只获取审核通过且未过期的转发职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetFxJobFxInfoV1([FromBody]ParaReleaseJob item)
        {
            // Passed straight through, with no parameter or result check.
            return Json(bllReleaseJob.GetFxJobFxInfoV1(item));
        }
        /// <summary>
        /// 获取企业发布的职位列表（按发布时间倒序,兼职/微招聘除外）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobListByPage2([FromBody]ParaReleaseJob item)
        {
            // Same empty-result rule as GetJobListByPage. The different selection rules, such as
            // excluding part-time postings, are left to the business layer.
            ReleaseJobResult obj = bllReleaseJob.GetJobListByPage2(item);
            if (obj == null || obj.count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 获取视频广场列表信息（视频简历）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetVideoGlJobListByPage([FromBody]ParaEncrypt item)
        {
            // Takes a ParaEncrypt body, not ParaReleaseJob, and returns the result even when it is
            // null or empty.
            ReleaseJobResult obj = bllReleaseJob.GetVideoGlJobListByPage(item);
            return Json(obj);
        }
        /// <summary>
        /// 获取企业发布职位数量
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobCount2([FromBody]ParaReleaseJob item)
        {
            // Same output shape as GetJobCount, with the count as text in msg, but it is counted
            // by GetJobCount2.
            int count = bllReleaseJob.GetJobCount2(item);
            return Json(new Result() { status = 10001, msg = count.ToString() });
        }
        /// <summary>
        /// 上下线职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateJobState([FromBody]ParaReleaseJob item)
        {
            // The owner is read from the login token and not from the body. A null model means the
            // caller is not signed in or the session expired, and the action then returns 30001
            // before touching any data.
            zenlerixUser tokenModel = GenerateToken.GetTokenModel("");
            if (tokenModel == null)
            {
                return Json(new Result() { status = 30001, msg = "未登录或登录已超时，请重新登录" });
            }
            int uid = tokenModel.id;
            // relids is passed on as a single string, for the business layer to split. state must
            // be 0 or more, so 0 is accepted and negative values are rejected.
            if (uid <= 0 || string.IsNullOrEmpty(item.relids) || item.state < 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            // The business layer returns an affected-row count. Zero or less, including when no
            // listed job belongs to uid, gives 30002.
            if (bllReleaseJob.UpdateJobState(uid, item.relids, item.state) <= 0)
                return Json(new Result() { status = 30002, msg = "修改失败" });
            return Json(new Result() { status = 10001, msg = "修改成功" });
        }
        /// <summary>
        /// 删除职位冻结提示
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelJobTips([FromBody]ParaReleaseJob item)
        {
            zenlerixUser tokenModel = GenerateToken.GetTokenModel("");
            if (tokenModel == null)
            {
                return Json(new Result() { status = 30001, msg = "未登录或登录已超时，请重新登录" });
            }
            int uid = tokenModel.id;
            DateTime ctime = new DateTime();
            // TryParse rejects an empty or unreadable ctime with 30001, so the Convert.ToDateTime
            // call below only ever sees text that parses. Both use the current culture, so they
            // agree on the format.
            if (uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.ctime) || !DateTime.TryParse(item.ctime, out ctime))
                return Json(new Result() { status = 30001, msg = "参数有误" });
            // The business layer's reply string is returned in msg with status 10001, whatever
            // that string says.
            string result = bllReleaseJob.DelJobTips(uid, item.id, Convert.ToDateTime(item.ctime));
            return Json(new Result() { status = 10001, msg = result });
        }
        /// <summary>
        /// 删除企业发布的职位信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelJob([FromBody]ParaReleaseJob item)
        {
            zenlerixUser tokenModel = GenerateToken.GetTokenModel("");
            if (tokenModel == null)
            {
                return Json(new Result() { status = 30001, msg = "未登录或登录已超时，请重新登录" });
            }
            int uid = tokenModel.id;
            // The job id comes from the body and the owner comes from the token. The business
            // layer gets both, so deletion is scoped to the signed-in user.
            if (uid <= 0 || item.id <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            // DelJob returns JSON text, not an object. An empty string is treated as failure
            // (30002) before any parsing is tried.
            string jsonstr = bllReleaseJob.DelJob(uid, item.id);
            if (string.IsNullOrEmpty(jsonstr))
                return Json(new Result() { status = 30002, msg = "删除失败" });
            JsonData jd = JsonMapper.ToObject(jsonstr);
            // The status field is compared as text. A reply like {"status":10001,"msg":"..."}
            // gives "10001" and passes, and any other value gives 30003 and skips the sync below.
            if (jd == null || jd["status"].ToString() != "10001")
                return Json(new Result() { status = 30003, msg = "删除失败" });

            // The remote sync is only queued after a confirmed delete. It runs on a separate Task,
            // so the HTTP reply does not wait for the service call.
            Task t = new Task(() =>
            {
                ZenlerixComm.HuancunCommServiceReference.CommServiceClient client = null;
                try
                {
                    // A new service client is made inside the task for each delete. The lambda
                    // captures item, so the deleted job's id is sent.
                    client = new ZenlerixComm.HuancunCommServiceReference.CommServiceClient();
                    client.LianmengTongbuInfo(2, 2, item.id);
                    // Close ends the channel normally only after the call succeeded.
                    client.Close();
                }
                catch (Exception ex)
                {
                    // On failure the client is aborted, not closed, because Close on a faulted
                    // channel can throw again. The error is only written to the log and never
                    // reaches the caller.
                    if (client != null)
                        client.Abort();
                    ZenlerixComm.CToolLog.WriteLog("同步职位信息(删除职位)失败：" + ex.ToString());
                }
            });
            t.Start();

            // The success message is taken from the business layer's JSON msg field, not written
            // here.
            return Json(new Result() { status = 10001, msg = jd["msg"].ToString() });
        }
        /// <summary>
        /// 获取企业发布的职位详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetTopJobInfo([FromBody]ParaReleaseJob item)
        {
            zenlerixUser tokenModel = GenerateToken.GetTokenModel("");
            if (tokenModel == null)
            {
                return Json(new Result() { status = 30001, msg = "未登录或登录已超时，请重新登录" });
            }
            int uid = tokenModel.id;
            // The id is checked and the owner comes from the token. A null result from the
            // owner-scoped lookup gives 30002.
            if (uid <= 0 || item.id <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            ReleaseJobResult obj = bllReleaseJob.GetTopJobInfo(uid, item.id);
            if (obj == null)
                return Json(new Result() { status = 30002, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 获取企业首页职位推送数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetIndexTongji([FromBody]zenlerixReleaseJobTongji item)
        {
            // The tongji body is passed unchanged. There is no uid check in this action beyond the
            // LoginAuthToken attribute.
            return Json(bllReleaseJob.GetIndexTongji(item));
        }
        /// <summary>
        /// 获取企业首页职位推送数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetIndexTongjiV2([FromBody]ParaEncrypt item)
        {
            // Same cast rule as other dictionary endpoints: a non-dictionary result throws.
            return Json((Dictionary<string, object>)bllReleaseJob.GetIndexTongjiV2(item));
        }
        /// <summary>
        /// 获取在线职位列表（已发布职位 根据type区分）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAllJob([FromBody]zenlerixReleaseJob item)
        {
            // The type field inside the body selects which posted jobs are returned. That choice
            // is made entirely in the business layer.
            return Json(bllReleaseJob.GetAllJob(item));
        }
        /// <summary>
        /// 获取在线职位列表（已发布且上线中的职位 根据type区分）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnlineJob([FromBody]zenlerixReleaseJob item)
        {
            return Json(bllReleaseJob.GetOnlineJob(item));
        }
        /// <summary>
        /// 获取在线职位列表（已发布且上线中的职位 根据type区分）
        /// type  1传统职位需关闭不投递的  0 xsp不需要判断
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnlineJob1([FromBody]zenlerixReleaseJob item)
        {
            // Calls the same business method as GetOnlineJob, so both routes behave identically
            // for the same body.
            return Json(bllReleaseJob.GetOnlineJob(item));
        }
        /// <summary>
        /// 获取在线职位列表（已发布且上线中的职位 根据type区分）
        /// type  1传统职位需关闭不投递的  0 xsp不需要判断
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnlineJobByToudi([FromBody]zenlerixReleaseJob item)
        {
            // Uses a separate business method, GetOnlineJobByToudi, for the filtered online list
            // described above.
            return Json(bllReleaseJob.GetOnlineJobByToudi(item));
        }
        /// <summary>
        /// 获取面试通知列表（选择哪些职位）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetOnlineJobByInterview([FromBody]zenlerixReleaseJob item)
        {
            return Json(bllReleaseJob.GetOnlineJobByInterview(item));
        }
        /// <summary>
        /// 获取面试通知职位基本信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetJobInfoByInterview([FromBody]zenlerixReleaseJob item)
        {
            // The action name differs from the business method it calls, GetSelectByInterview.
            return Json(bllReleaseJob.GetSelectByInterview(item));
        }
        /// <summary>
        /// 检查职位名称
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult CheckReleaseJobName([FromBody]zenlerixReleaseJob2 item)
        {
            // Passed through, so the reply for a duplicate or invalid name is whatever the
            // business layer builds.
            return Json(bllReleaseJob.CheckReleaseJobName(item));
        }
        /// <summary>
        /// 添加职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddReleaseJob([FromBody]zenlerixReleaseJob2 item)
        {
            // Each add and edit version (AddReleaseJob, V2, V3 and the Edit set) calls its own
            // business method with the same zenlerixReleaseJob2 body. None of them reads the token
            // here.
            return Json(bllReleaseJob.AddReleaseJob(item));
        }
        /// <summary>
        /// 添加职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddReleaseJobV2([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.AddReleaseJobV2(item));
        }
        /// <summary>
        /// 添加职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddReleaseJobV3([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.AddReleaseJobV3(item));
        }
        /// <summary>
        /// 修改职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditReleaseJob([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.EditReleaseJob(item));
        }
        /// <summary>
        /// 修改职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditReleaseJobV2([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.EditReleaseJobV2(item));
        }
        /// <summary>
        /// 修改职位
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditReleaseJobV3([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.EditReleaseJobV3(item));
        }
        /// <summary>
        /// 显示职位详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetReleaseJobInfo([FromBody]zenlerixReleaseJob2 item)
        {
            // Both detail versions return the business result unchanged, including null.
            return Json(bllReleaseJob.GetReleaseJobInfo(item));
        }
        /// <summary>
        /// 显示职位详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetReleaseJobInfoV2([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.GetReleaseJobInfoV2(item));
        }
        /// <summary>
        /// 获取附近的职位（按发布时间倒序）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetNearbyList([FromBody]zenlerixReleaseJob2 item)
        {
            return Json(bllReleaseJob.GetNearbyList(item));
        }
        /// <summary>
        /// 根据职位ids获取职位信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobByIDs([FromBody]ParaReleaseJob item)
        {
            // The id list in the body is parsed by the business layer, not here.
            return Json(bllReleaseJob.GetJobByIDs(item));
        }
        /// <summary>
        /// 获取职位列表（返回顶级、推荐、职位列表）
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeTjJobListByPageOfRpo([FromBody]ParaEncrypt item)
        {
            // Returns the top, recommended and normal job groups in one dictionary built by the
            // business layer.
            return Json((Dictionary<string, object>)bllReleaseJob.GetResumeTjJobListByPageOfRpo(item));
        }
        /// <summary>
        /// 设置职位 置顶/推荐
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult SetReleaseJobRpo([FromBody]ParaEncrypt item)
        {
            return Json((Dictionary<string, object>)bllReleaseJob.SetReleaseJobRpo(item));
        }
        /// <summary>
        /// 获取置顶推荐设置信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetReleaseJobRpoInfo([FromBody]ParaEncrypt item)
        {
            return Json((Dictionary<string, object>)bllReleaseJob.GetReleaseJobRpoInfo(item));
        }
        /// <summary>
        /// 一键刷新
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ReleaseJobRefreshOfOneClick()
        {
            // No request body is bound, and nothing from the request is passed to the business
            // call.
            return Json((Dictionary<string, object>)bllReleaseJob.ReleaseJobRefreshOfOneClick());
        }
        /// <summary>
        /// 职位管理页面 获取已发布的上线职位列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMyOnlineJobListByPage([FromBody]ParaEncrypt item)
        {
            return Json((Dictionary<string, object>)bllReleaseJob.GetMyOnlineJobListByPage(item));
        }
        /// <summary>
        /// 职位管理页面 获取已发布的上线职位详情
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMyOnlineJobInfo([FromBody]zenlerixReleaseJob item)
        {
            return Json((Dictionary<string, object>)bllReleaseJob.GetMyOnlineJobInfo(item));
        }
        /// <summary>
        /// 获取职位置顶列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetJobTopList([FromBody]ParaReleaseJob item)
        {
            // Unlike most endpoints in this group, the result is not cast to a dictionary.
            return Json(bllReleaseJob.GetJobTopList(item));
        }
        /// <summary>
        /// 获取企业对应职位数量和对应的面试通知数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJobTjList([FromBody]ParaReleaseJob item)
        {
            return Json((Dictionary<string, object>)bllReleaseJob.GetJobTjList(item));
        }
        /// <summary>
        /// 获取单位地址列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyAddressList()
        {
            // Address actions create a ZenlerixCompanyAddressBll for each call instead of using a
            // field. The list call gets no arguments from the request.
            ZenlerixCompanyAddressBll bllAdd = new ZenlerixCompanyAddressBll();
            return Json(bllAdd.GetCompanyAddressList());
        }
        /// <summary>
        /// 添加单位地址
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyAddress([FromBody]zenlerixCompanyAddress item)
        {
            ZenlerixCompanyAddressBll bllAdd = new ZenlerixCompanyAddressBll();
            // The address body goes to the business layer without validation. Edit below works the
            // same way.
            return Json(bllAdd.AddCompanyAddress(item));
        }
        /// <summary>
        /// 修改单位地址
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyAddress([FromBody]zenlerixCompanyAddress item)
        {
            ZenlerixCompanyAddressBll bllAdd = new ZenlerixCompanyAddressBll();
            return Json(bllAdd.EditCompanyAddress(item));
        }
        /// <summary>
        /// 删除单位地址
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult DelCompanyAddress([FromBody]zenlerixCompanyAddress item)
        {
            zenlerixUser tokenModel = GenerateToken.GetTokenModel("");
            if (tokenModel == null)
            {
                return Json(new Result() { status = 30001, msg = "未登录或登录已超时，请重新登录" });
            }
            int uid = tokenModel.id;
            // Same pattern as DelJob: the owner comes from the token and the address id from the
            // body. Zero or negative ids are rejected.
            if (uid <= 0 || item.id <= 0)
                return Json(new Result() { status = 30001, msg = "参数有误" });
            ZenlerixCompanyAddressBll bllAdd = new ZenlerixCompanyAddressBll();
            // An affected count of zero or less, for example an address owned by another user,
            // gives 30002.
            if (bllAdd.DelCompanyAddress(uid, item.id) <= 0)
                return Json(new Result() { status = 30002, msg = "删除失败" });
            return Json(new Result() { status = 10001, msg = "删除成功" });
        }
        /// <summary>
        /// 获取企业宣传图片
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCompanyPic()
        {
            // Reads from ZenlerixJobBll, not the release-job layer. An empty or null list gives
            // 30001.
            List<zenlerixJob> list = new ZenlerixJobBll().GetCompanyPic();
            if (list == null || list.Count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            // The list is wrapped in JobReault with status 10001 and msg "ok".
            JobReault obj = new JobReault();
            obj.status = 10001;
            obj.msg = "ok";
            obj.dataList = list;
            return Json(obj);
        }
        /// <summary>
        /// 获取企业宣传图片
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetCompanyPicV2()
        {
            // The V2 pictures come from the news word-template business layer, so the item type
            // and envelope type differ from GetCompanyPic.
            List<zenlerixNews_WordMoban> list = new ZenlerixNews_WordMobanBll().GetNewsWordMoban();
            if (list == null || list.Count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            NewsWordMobanResult obj = new NewsWordMobanResult();
            obj.status = 10001;
            obj.msg = "ok";
            obj.dataList = list;
            return Json(obj);
        }
        /// <summary>
        /// 获取兼职职位列表
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetJianzhiJobListByPage([FromBody]ParaReleaseJob item)
        {
            // Part-time list, with the same null-or-zero-count rule as the other paged lists.
            ReleaseJobResult obj = bllReleaseJob.GetJianzhiJobListByPage(item);
            if (obj == null || obj.count <= 0)
                return Json(new Result() { status = 30001, msg = "未查到数据" });
            return Json(obj);
        }
        /// <summary>
        /// 上上签获取分享页面的企业数据
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetFenxiangJob([FromBody]ParaReleaseJob obj)
        {
            // The body is cast to Dictionary<string, object> like the other dictionary endpoints,
            // so a different return type throws.
            return Json((Dictionary<string, object>)bllReleaseJob.GetFenxiangJob(obj));
        }
    }
}
