/*
 * Exposes resume operations as POST actions of a Web API controller. Most actions check the
 * request body, call one method on a shared LsfResumeBll and wrap the outcome in a JSON Result,
 * with status 10001 for success and a 300xx code for the first check that fails.
 * CreateJobIntention, CreateJobIntention1, ByjCreateJobIntention and ByjAddBasicInfo share one
 * sequence: field checks, a per-user limit read from the maxResumeCount app setting, a server
 * timestamp, a wtid code derived from the graduation month, then a write whose path depends on
 * CheckPersonalAccountBasicInfo. CreateJobIntention1 first decrypts its AES fields into the plain
 * properties that those same checks read. Many other actions hand the body straight to the
 * business layer and serialize whatever it returns. EditResume also starts a background task that
 * calls a remote service and returns without waiting for it.
 */
using JDZJBLL;
using JDZJDAL;
using JDZJModel;
using LitJson;
using LsfAuthHelp;
using LsfComm;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Threading.Tasks;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// IgnoreApi = true keeps every action of this controller out of the descriptions ApiExplorer
    /// produces, such as generated help pages. Routing to the actions is unaffected.
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class ResumeController : ApiController
    {
        /// <summary>
        /// One business-layer instance serves all actions of a controller object. Web API creates a
        /// controller per request by default, so this instance is not shared across requests.
        /// GetXspResumeListByPageV2 builds its own instance instead of using this one.
        /// </summary>
        private readonly LsfResumeBll bllResume = new LsfResumeBll();

        /// <summary>
        /// Returns every resume the business layer lists for user uid in relation to relid. Both
        /// must be positive, and a null or empty list is reported as status 30002 rather than as an
        /// empty success.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetResumeForJobApply([FromBody]ParaResume item)
        {
            if (item.uid <= 0 || item.relid <= 0)
            {
                // 30001 is the shared code for bad or missing ids across this controller. 30002 in
                // the read actions means nothing was found.
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<lsfResume> list = bllResume.GetListForJobApply(item.uid, item.relid);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            // On success the list goes in ResumeResult2.dataList. The list is never empty at this
            // point because of the check above.
            ResumeResult2 _returnResult = new ResumeResult2();
            _returnResult.status = 10001;
            _returnResult.msg = "ok";
            _returnResult.dataList = list;

            return Json(_returnResult);
        }

        /// <summary>
        /// Lists all resumes of user uid with the same checks and envelope as GetResumeForJobApply,
        /// but without the relid filter. A non-positive uid gives 30001 before any query runs.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetResumeList([FromBody]ParaResume item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            List<lsfResume> list = bllResume.GetList(item.uid);
            if (list == null || list.Count <= 0)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            ResumeResult2 _returnResult = new ResumeResult2();
            _returnResult.status = 10001;
            _returnResult.msg = "ok";
            _returnResult.dataList = list;
                 
            return Json(_returnResult);
        }

        /// <summary>
        /// 找视频--简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetShipinResumeList([FromBody]ParaEncrypt item)
        {
            // The encrypted request is passed through with no check here. Decryption, validation
            // and the response shape are all decided by GetShipinResumeList, and its return value
            // is serialized as is.
            return Json(bllResume.GetShipinResumeList(item));
        }

        /// <summary>
        /// Removes resume id of user uid by calling the business layer's Update(uid, id), the
        /// two-argument overload, not a delete method. Both ids must be positive, and any result of
        /// zero or less becomes status 30002.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult DelResume([FromBody]ParaResume item)
        {
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.Update(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "删除失败" });
            }
            return Json(new Result { status = 10001, msg = "删除成功" });
        }
        /// <summary>
        /// Creates a named resume only after the user's stored basic information passes a
        /// completeness test and the user's resume count is below the configured limit. On success
        /// the new resume id is returned as the msg string, not as a number.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult CreateResume([FromBody]ParaResume item)
        {
            if (item.uid <= 0 || string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            #region 检查用户信息
            // Basic info is loaded by uid from LsfUserBasicInfoBll rather than read from the
            // request body.
            var model = new LsfUserBasicInfoBll().GetBasicInfoOfCreateResume(item.uid);
            // Every condition must hold: name and birthday present, both city codes positive, and
            // quaId greater than 1. A quaId of 1 therefore counts as incomplete, just like 0.
            if (model == null || string.IsNullOrEmpty(model.name) || string.IsNullOrEmpty(model.birthday) || model.cityJZ <= 0 || model.cityHK <= 0 || model.quaId <= 1)
            {
                return Json(new Result { status = 30002, msg = "基本信息不完整不能创建简历" }); //状态码维持原状，防止app端修改后重新打包
            }
            #endregion

            // The limit is read on every call. If the maxResumeCount key is missing, ToString on
            // the null value throws NullReferenceException. If the conversion yields 0, which is
            // the fallback passed in, any non-negative count meets the limit and creation is
            // refused.
            int maxResumeCount = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"].ToString(), 0);
            // The comparison is >=, so with maxResumeCount = 5 a user who already has 5 resumes
            // gets 30003, while a user with 4 may create a fifth.
            if (bllResume.GetCount(item.uid) >= maxResumeCount) {
                return Json(new Result { status = 30003, msg = "最多只能创建" + maxResumeCount.ToString() + "个简历" });
            }

            // The creation time is set server-side as local time in yyyy-MM-dd HH:mm:ss text,
            // overwriting any date the client sent.
            item.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Insert's return value is used as the new resume id; zero or less is treated as
            // failure with 30004.
            int resumeId = bllResume.Insert(item);
            if (resumeId <= 0)
            {
                return Json(new Result { status = 30004, msg = "创建失败" });
            }
            return Json(new Result { status = 10001, msg = resumeId.ToString() });
        }
        /// <summary>
        /// 填写求职意向
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult CreateJobIntention([FromBody]lsfResume item)
        {
            #region 参数验证
            // Checks run in a fixed order and the first failure returns. The response therefore
            // reports only one missing field, each with its own status from 30001 to 30014.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.ubname))
            {
                return Json(new Result { status = 30002, msg = "请填写您的姓名" });
            }
            // sex accepts only 0 or 1. An omitted value binds to the int default 0 and passes this
            // check.
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            // Residence is checked level by level (province, city, county, town), and each code
            // must be positive.
            if (item.province <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.city <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.county <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的居住地区名称" });
            } 
            if (item.town <= 0)
            {
                return Json(new Result { status = 30008, msg = "请填写您的居住镇名称" });
            }
            if (item.quaid <= 0)
            {
                return Json(new Result { status = 30009, msg = "请填写您的教育程度" });
            }
            // graduationtime is only checked for presence here. Its format matters later, when it
            // is parsed as a date.
            if (string.IsNullOrEmpty(item.graduationtime))
            {
                return Json(new Result { status = 30010, msg = "请填写您的毕业时间" });
            }
            if (string.IsNullOrEmpty(item.detailsName2))
            {
                return Json(new Result { status = 30011, msg = "请填写您的原从事职业" });
            }
            if (item.jobType1 <= 0)
            {
                return Json(new Result { status = 30012, msg = "请填写您的期望职位大类" });
            }
            if (item.jobType2 <= 0)
            {
                return Json(new Result { status = 30013, msg = "请填写您的期望职位小类" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30014, msg = "请填写您的具体职位" });
            }
            #endregion

            // This is the same per-user limit as in CreateResume, reported here as 30015. It runs
            // after the field checks, so an over-limit user with an incomplete form sees the field
            // error first.
            int maxResumeCount = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"].ToString(), 0);
            if (bllResume.GetCount(item.uid) >= maxResumeCount) {
                return Json(new Result { status = 30015, msg = "最多只能创建" + maxResumeCount.ToString() + "个简历" });
            }

            // Any client-sent date is overwritten with server local time, as in CreateResume.
            item.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 求职状态;0：在校学习，1:离职，2：应届毕业生，3：1年以内的，4：1-2年的，5：2-3年的，6：3-4年的，7：4-5年的，8：5-8年的，9：8-10年的，10：在职
            // graduationtime is expected as a year and month such as 2019-06; appending -01 gives
            // 2019-06-01 for Convert.ToDateTime, which uses the current culture. Text that does
            // not parse throws FormatException, and nothing here catches it. A graduation month
            // still in the future sets wtid 2. Whatever wtid the client sent is always replaced.
            DateTime now = DateTime.Now;
            DateTime graduationDate = Convert.ToDateTime(item.graduationtime + "-01");
            if (now < graduationDate)
            {
                item.wtid = 2;
            }
            else
            {
                // Elapsed years are whole days divided by 365 with integer division, ignoring leap
                // days. Example: from 2019-06-01 to 2022-03-15 is 1018 days, and 1018 / 365 = 2,
                // so wtid becomes 5. The chain covers every value from 0 up, so wtid is always
                // assigned in this branch. Values 0 and 1 are never produced by this derivation.
                TimeSpan sinceGraduation = now - graduationDate;
                int years = sinceGraduation.Days / 365;
                if (years < 1)
                {
                    item.wtid = 3;
                }
                else if (years >= 1 && years < 2)
                {
                    item.wtid = 4;
                }
                else if (years >= 2 && years < 3)
                {
                    item.wtid = 5;
                }
                else if (years >= 3 && years < 4)
                {
                    item.wtid = 6;
                }
                else if (years >= 4 && years < 5)
                {
                    item.wtid = 7;
                }
                else if (years >= 5 && years < 8)
                {
                    // The 5-to-8 and 8-to-10 bands are wider than the yearly bands above them. For
                    // example, 6 years and 7 years both give wtid 8.
                    item.wtid = 8;
                }
                else if (years >= 8 && years < 10)
                {
                    item.wtid = 9;
                }
                else if (years >= 10)
                {
                    item.wtid = 10;
                }
            }
            #endregion

            int resumeId = 0;
            // A result of zero or less from CheckPersonalAccountBasicInfo routes to Insert1ByAdd,
            // and a positive one to Insert1ByEdit. Either return value is then treated as the
            // resume id.
            if (new LsfUserBasicInfoBll().CheckPersonalAccountBasicInfo(item.uid) <= 0)
            {
                resumeId = bllResume.Insert1ByAdd(item);
            }
            else
            {
                resumeId = bllResume.Insert1ByEdit(item);
            }
            
            // 30016 covers failure on both the Add and the Edit path. The response does not say
            // which path was taken.
            if (resumeId <= 0)
            {
                return Json(new Result { status = 30016, msg = "信息提交失败" });
            }

            // The id goes back as text in msg, the same convention as CreateResume.
            return Json(new Result { status = 10001, msg = resumeId.ToString() });
        }

        /// <summary>
        /// 填写求职意向--番外篇
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult CreateJobIntention1([FromBody]lsfResume item)
        {
            #region 数据解密
            // Each encrypted value is decrypted with AESOperator and written over its plain
            // counterpart, and numeric ones go through FormateInt with fallback 0. Numbers arrive
            // as ciphertext in separate string properties (uid1, Usex, province1 and the like),
            // while text fields such as ubname and birthday carry ciphertext in the same property
            // they end in. An empty string maps straight to 0 or "" without calling Decrypt.
            item.uid = item.uid1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.uid1), 0);
            item.ubname = item.ubname == "" ? "" : AESOperator.Decrypt(item.ubname);
            item.sex = item.Usex == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.Usex), 0);
            item.birthday = item.birthday == "" ? "" : AESOperator.Decrypt(item.birthday);
            item.province = item.province1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.province1), 0);
            item.city = item.city1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.city1), 0);
            // county1 and town1 are tested with IsNullOrEmpty, so a null value there also maps to
            // 0. The other fields are compared only with "".
            item.county = string.IsNullOrEmpty(item.county1) ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.county1), 0);
            item.town = string.IsNullOrEmpty(item.town1) ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.town1), 0);
            item.quaid = item.quaId1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.quaId1), 0);
            item.graduationtime = item.graduationtime == "" ? "" : AESOperator.Decrypt(item.graduationtime);
            item.detailsName2 = item.detailsName2 == "" ? "" : AESOperator.Decrypt(item.detailsName2);
            item.jobType1 = item.jobType11 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.jobType11), 0);
            item.jobType2 = item.jobType21 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.jobType21), 0);
            item.detailsName = item.detailsName == "" ? "" : AESOperator.Decrypt(item.detailsName);
            #endregion

            #region 参数验证
            // Validation mirrors CreateJobIntention but runs on the decrypted values and has no
            // county or town check, so those may decode to 0 and still pass. Codes 30007 and 30008
            // are not used, so the remaining codes match the plain endpoint.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.ubname))
            {
                return Json(new Result { status = 30002, msg = "请填写您的姓名" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.province <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.city <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaid <= 0)
            {
                return Json(new Result { status = 30009, msg = "请填写您的教育程度" });
            }
            if (string.IsNullOrEmpty(item.graduationtime))
            {
                return Json(new Result { status = 30010, msg = "请填写您的毕业时间" });
            }
            if (string.IsNullOrEmpty(item.detailsName2))
            {
                return Json(new Result { status = 30011, msg = "请填写您的原从事职业" });
            }
            if (item.jobType1 <= 0)
            {
                return Json(new Result { status = 30012, msg = "请填写您的期望职位大类" });
            }
            if (item.jobType2 <= 0)
            {
                return Json(new Result { status = 30013, msg = "请填写您的期望职位小类" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30014, msg = "请填写您的具体职位" });
            }
            #endregion

            // The limit check, timestamp and wtid derivation below repeat CreateJobIntention step
            // for step, with the same status codes.
            int maxResumeCount = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"].ToString(), 0);
            if (bllResume.GetCount(item.uid) >= maxResumeCount)
            {
                return Json(new Result { status = 30015, msg = "最多只能创建" + maxResumeCount.ToString() + "个简历" });
            }

            item.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 求职状态;0：在校学习，1:离职，2：应届毕业生，3：1年以内的，4：1-2年的，5：2-3年的，6：3-4年的，7：4-5年的，8：5-8年的，9：8-10年的，10：在职
            DateTime now = DateTime.Now;
            // Example: a decrypted graduationtime of 2024-07 becomes 2024-07-01. A request on
            // 2024-05-10 falls before that date, so wtid is 2.
            DateTime graduationDate = Convert.ToDateTime(item.graduationtime + "-01");
            if (now < graduationDate)
            {
                item.wtid = 2;
            }
            else
            {
                TimeSpan sinceGraduation = now - graduationDate;
                // A request 3650 days after graduation gives 3650 / 365 = 10, the first value that
                // reaches wtid 10. At 3649 days the result is 9, which gives wtid 9.
                int years = sinceGraduation.Days / 365;
                if (years < 1)
                {
                    item.wtid = 3;
                }
                else if (years >= 1 && years < 2)
                {
                    item.wtid = 4;
                }
                else if (years >= 2 && years < 3)
                {
                    item.wtid = 5;
                }
                else if (years >= 3 && years < 4)
                {
                    item.wtid = 6;
                }
                else if (years >= 4 && years < 5)
                {
                    item.wtid = 7;
                }
                else if (years >= 5 && years < 8)
                {
                    item.wtid = 8;
                }
                else if (years >= 8 && years < 10)
                {
                    item.wtid = 9;
                }
                else if (years >= 10)
                {
                    item.wtid = 10;
                }
            }
            #endregion

            int resumeId = 0;
            // Add/Edit routing is the same as in CreateJobIntention, keyed on the decrypted uid.
            if (new LsfUserBasicInfoBll().CheckPersonalAccountBasicInfo(item.uid) <= 0)
            {
                resumeId = bllResume.Insert1ByAdd(item);
            }
            else
            {
                resumeId = bllResume.Insert1ByEdit(item);
            }

            if (resumeId <= 0)
            {
                return Json(new Result { status = 30016, msg = "信息提交失败" });
            }

            #region 写日志
            // The log is written only after a successful write, with logType 3, the request's
            // siteid as source, the user id, the requested position name and the client address.
            // It runs on the request thread, so HttpContext.Current is available here. An
            // exception from AddLog is not caught and would replace the success response.
            YxlLogBll ylBll = new YxlLogBll();
            yxlLog log = new yxlLog();
            log.logType = 3;
            log.logLaiyuan = item.siteid;
            log.logUid = item.uid;
            log.logName = item.detailsName;
            log.logIp = System.Web.HttpContext.Current.Request.UserHostAddress;
            ylBll.AddLog(log);
            #endregion

            return Json(new Result { status = 10001, msg = resumeId.ToString() });
        }

        /// <summary>
        /// 获得求职意向原填写的数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetSelectJobIntention([FromBody]lsfResume item)
        {
            // Reads the stored job-intention record for one resume; both ids must be positive.
            // Unlike most write actions here, this action carries no LoginAuthToken attribute.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            lsfVResume model = bllResume.GetSelectJobIntention(item.uid, item.id);
            if ( model == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            // The single record goes in ResumeResult.data, in contrast to the ResumeResult2 list
            // envelope used by the list actions.
            ResumeResult _returnResult = new ResumeResult();
            _returnResult.status = 10001;
            _returnResult.msg = "ok";
            _returnResult.data = model;          
            return Json(_returnResult);
        }

        /// <summary>
        /// Renames resume id of user uid. The new name must be non-empty, and an update result of
        /// zero or less gives 30002.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResumeName([FromBody]ParaResume item)
        {
            if (item.uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.UpdateName(item.uid, item.id,item.name) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// Updates the job-intention fields of an existing resume. Only after that update succeeds
        /// does it start a background name refresh on a remote service, then it returns 10001
        /// without waiting. Failures of the refresh never reach the client; they are only logged.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResume([FromBody]ParaResume item)
        {
            #region  数据检查
            // Unlike most actions here, a bad uid and a bad id get separate codes, 30001 and
            // 30002.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "未登录" });
            }
            if (item.id <= 0)
            {
                return Json(new Result { status = 30002, msg = "简历编号有误" });
            }
            if (string.IsNullOrEmpty(item.detailsName2))
            {
                return Json(new Result { status = 30003, msg = "请填写原从事职位名称" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30004, msg = "请填写具体职位名称" });
            }
            if (item.jnid <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写期望工作性质" });
            }
            if (item.jobid1 <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写期望从事职业大类" });
            }
            if (item.jobid2 <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写期望从事职业小类" });
            }
            if (item.sheng <= 0)
            {
                return Json(new Result { status = 30008, msg = "请选择工作地点省份" });
            }
            if (item.shi <= 0)
            {
                return Json(new Result { status = 30009, msg = "请选择工作地点城市" });
            }
            // wtid comes from the client here, unlike the creation actions that derive it from the
            // graduation date. Any positive value passes.
            if (item.wtid <= 0)
            {
                return Json(new Result { status = 30010, msg = "请填写工作年限" });
            }
            #endregion

            #region 修改简历
            // The whole ParaResume goes to the Update(item) overload, not the Update(uid, id) used
            // by DelResume.
            if (bllResume.Update(item) <= 0)
            {
                return Json(new Result { status = 30011, msg = "修改失败" });
            }
            #endregion

            #region 异步根据简历编号修改简历名称
            // new Task followed by Start queues the delegate on the thread pool. The closure
            // captures item, so item.id is read after the action may already have returned.
            // Nothing awaits or observes the task, so the catch block inside is the only place its
            // errors are seen.
            Task task = new Task(new Action(delegate
            {
                ZenlerixComm.HuancunCommServiceReference.CommServiceClient proxy = null;
                try
                {
                    // A new proxy is created for each call. Close is reached only if
                    // UpdateResumeName succeeds. On any exception the proxy, if it was created, is
                    // aborted instead of closed.
                    proxy = new ZenlerixComm.HuancunCommServiceReference.CommServiceClient();
                    proxy.UpdateResumeName(item.id);
                    proxy.Close();
                }
                catch (Exception ex)
                {
                    if (proxy != null)
                    {
                        proxy.Abort();
                    }
                    // The full exception text, stack trace included, goes to CToolLog. Nothing is
                    // retried.
                    CToolLog.WriteLog("根据简历编号修改简历名称修改失败：" + ex.ToString());
                }
            }));
            task.Start();
            #endregion
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 新增简历测试用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResume3([FromBody]ParaResume item)
        {
            // Updates a resume through Update3 after checking name, work nature, experience and a
            // four-level work location (sheng, shi, zhen, xiang). Bad ids share code 30001.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            #region  数据检查
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写简历名称" });
            }

            // jnid must be 7 or greater. Unlike EditResume's positive-value test, values 1 to 6
            // are refused here as well.
            if (item.jnid < 7) {
                return Json(new Result { status = 30003, msg = "请选择工作性质名称" });
            }

            if (item.wtid <= 0) {
                return Json(new Result { status = 30004, msg = "请填写工作经验名称" });
            }

            if (item.sheng <= 0) {
                return Json(new Result { status = 30005, msg = "请填写工作地省名称" });
            }

            if (item.shi <= 0) {
                return Json(new Result { status = 30006, msg = "请填写工作地市名称" });
            }

            if (item.zhen <= 0) {
                return Json(new Result { status = 30007, msg = "请填写工作地区名称" });
            }

            if (item.xiang <= 0) {
                return Json(new Result { status = 30008, msg = "请填写工作地镇名称" });
            }
            #endregion

            #region 修改简历
            if (bllResume.Update3(item) <= 0)
            {
                return Json(new Result { status = 30009, msg = "修改失败" });
            }
            #endregion
           
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 报名伴友集添加简历使用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult ByjAddResume([FromBody]ParaResume item)
        {
            // Pure pass-through. ByjAddResume in the business layer does all checking, and its
            // result object is serialized unchanged.
            return Json(bllResume.ByjAddResume(item));
        }

        /// <summary>
        /// 引用简历--简历已经创建添加简历使用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult BelronexAddResume([FromBody]ParaResume item)
        {
            // Same pass-through shape as ByjAddResume, delegating to BelronexAddResume.
            return Json(bllResume.BelronexAddResume(item));
        }

        /// <summary>
        /// Updates the position and the full four-level work location of a resume through
        /// UpdateResume. Compared with EditResume, it also requires zhen and xiang but does not
        /// check jnid or wtid, and it starts no background name refresh.
        /// </summary>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult UpdateResumeInformation([FromBody]ParaResume item)
        {
            #region 参数判断
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.detailsName2))
            {
                return Json(new Result { status = 30002, msg = "请填写您的原从事职业" });
            }
            if (item.jobid1 <= 0)
            {
                return Json(new Result { status = 30003, msg = "请填写您的期望职业大类" });
            }
            if (item.jobid2 <= 0)
            {
                return Json(new Result { status = 30004, msg = "请填写您的期望职业小类" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30005, msg = "请填写您的具体职位" });
            }
            if (item.sheng <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的工作地省名称" });
            }
            if (item.shi <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的工作地市名称" });
            }
            if (item.zhen <= 0)
            {
                return Json(new Result { status = 30008, msg = "请填写您的工作地区名称" });
            }
            if (item.xiang <= 0)
            {
                return Json(new Result { status = 30009, msg = "请填写您的工作地镇名称" });
            }
            #endregion
            if (bllResume.UpdateResume(item) <= 0)
            {
                return Json(new Result { status = 30010, msg = "修改失败" });
            }

            return Json(new Result { status = 10001, msg = "修改成功" });
        }
        /// <summary>
        /// 简历附件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost , LoginAuthToken]
        public IHttpActionResult EditResumefj([FromBody]ParaResume item)
        {
            // Stores attachment data through Updatejl. Only uid and id are checked here, so
            // whatever attachment fields the body carries are passed on as they are.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            if (bllResume.Updatejl(item) <= 0)
            {
                return Json(new Result { status = 30002, msg = "上传失败" });
            }
            return Json(new Result { status = 10001, msg = "上传成功" });
        }
        
        /// <summary>
        /// 获取简历附件
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumefujian([FromBody]ParaResume item)
        {
            // Returns the attachment record for one resume. On success the ParaResume model itself
            // is serialized rather than wrapped in a Result with 10001, so success has a different
            // JSON shape from the 30001 and 30002 errors.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            ParaResume model = bllResume.GetResumefujian(item.uid, item.id);
            if (model == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(model);
        }

        /// <summary>
        /// 期望薪资
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResumeGoalScore([FromBody]ParaResume item)
        {
            // goalScore is a string that is only checked for being non-empty. Its content reaches
            // UpdateGoalScore unchanged.
            if (item.uid <= 0 || item.id <= 0 || string.IsNullOrEmpty(item.goalScore))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.UpdateGoalScore(item.uid, item.id, item.goalScore) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }


        /* 方法名：EditResumeEditTime
         * 功能：修改指定简历的简历刷新时间
         * 参数：item为包含两个参数的对象，其中uid为开发者在人才网的UID，id为简历id
        */
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResumeEditTime([FromBody]ParaResume item)
        {
            // Only the two ids are sent; the new refresh time is set inside UpdateEditTime, not
            // taken from the request.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.UpdateEditTime(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "刷新失败" });
            }
            return Json(new Result { status = 10001, msg = "刷新成功" });
        }

        /// <summary>
        /// 修改指定简历的状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResumeState([FromBody]ParaResume item)
        {
            // state accepts only 0, 1 or 2. A value outside that range fails under the same code
            // 30001 as bad ids.
            if (item.uid <= 0 || item.id <= 0 || (item.state < 0 || item.state > 2))
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.UpdateState(item.uid, item.id, item.state) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 设置默认简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult EditResumeSetDefault([FromBody]ParaResume item)
        {
            // Picking the default is handled entirely by UpdateSetDefault. This action checks only
            // that both ids are positive.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (bllResume.UpdateSetDefault(item.uid, item.id) <= 0)
            {
                return Json(new Result { status = 30002, msg = "修改失败" });
            }
            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 填写求职意向--报名蔚山蔚周活动专用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult ByjCreateJobIntention([FromBody]lsfResume item)
        {
            #region 参数验证
            // Same flow as CreateJobIntention but without the county and town checks, so the later
            // codes shift down by two. Education is 30007 here instead of 30009, and the limit and
            // submit failures are 30013 and 30014.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" }); //状态码维持原状，防止app端修改后重新打包
            }
            if (string.IsNullOrEmpty(item.ubname))
            {
                return Json(new Result { status = 30002, msg = "请填写您的姓名" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.province <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.city <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaid <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的教育程度" });
            }
            if (string.IsNullOrEmpty(item.graduationtime))
            {
                return Json(new Result { status = 30008, msg = "请填写您的毕业时间" });
            }
            if (string.IsNullOrEmpty(item.detailsName2))
            {
                return Json(new Result { status = 30009, msg = "请填写您的原从事职业" });
            }
            if (item.jobType1 <= 0)
            {
                return Json(new Result { status = 30010, msg = "请填写您的期望职位大类" });
            }
            if (item.jobType2 <= 0)
            {
                return Json(new Result { status = 30011, msg = "请填写您的期望职位小类" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30012, msg = "请填写您的具体职位" });
            }
            #endregion

            int maxResumeCount = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"].ToString(), 0);
            if (bllResume.GetCount(item.uid) >= maxResumeCount)
            {
                return Json(new Result { status = 30013, msg = "最多只能创建" + maxResumeCount.ToString() + "个简历" });
            }

            item.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 求职状态;0：在校学习，1:离职，2：应届毕业生，3：1年以内的，4：1-2年的，5：2-3年的，6: 3-4年的，7：4-5年的，8：5-8年的，9：8-10年的，10：在职
            DateTime now = DateTime.Now;
            // Example: graduationtime 2015-09 gives 2015-09-01. Seven full years and some months
            // later, years is 7, which falls in the 5-to-8 band and sets wtid 8.
            DateTime graduationDate = Convert.ToDateTime(item.graduationtime + "-01");
            if (now < graduationDate)
            {
                item.wtid = 2;
            }
            else
            {
                TimeSpan sinceGraduation = now - graduationDate;
                int years = sinceGraduation.Days / 365;
                if (years < 1)
                {
                    item.wtid = 3;
                }
                else if (years >= 1 && years < 2)
                {
                    item.wtid = 4;
                }
                else if (years >= 2 && years < 3)
                {
                    item.wtid = 5;
                }
                else if (years >= 3 && years < 4)
                {
                    item.wtid = 6;
                }
                else if (years >= 4 && years < 5)
                {
                    item.wtid = 7;
                }
                else if (years >= 5 && years < 8)
                {
                    item.wtid = 8;
                }
                else if (years >= 8 && years < 10)
                {
                    item.wtid = 9;
                }
                else if (years >= 10)
                {
                    item.wtid = 10;
                }
            }
            #endregion

            int resumeId = 0;
            // Routing matches CreateJobIntention: Insert1ByAdd when the basic-info check returns
            // zero or less, Insert1ByEdit otherwise. Unlike CreateJobIntention1, no log is
            // written.
            if (new LsfUserBasicInfoBll().CheckPersonalAccountBasicInfo(item.uid) <= 0)
            {
                resumeId = bllResume.Insert1ByAdd(item);
            }
            else
            {
                resumeId = bllResume.Insert1ByEdit(item);
            }

            if (resumeId <= 0)
            {
                return Json(new Result { status = 30014, msg = "信息提交失败" });
            }

            return Json(new Result { status = 10001, msg = resumeId.ToString() });
        }

        /// <summary>
        /// 基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult ByjAddBasicInfo([FromBody]lsfResume item)
        {
            #region 参数验证
            // Beyond the usual personal fields, this action requires gaoxiaoid, proId, banjiId and
            // xuehaoId, whose messages ask for school, major, class and student number. It does
            // not check detailsName2.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" }); //状态码维持原状，防止app端修改后重新打包
            }
            if (string.IsNullOrEmpty(item.ubname))
            {
                return Json(new Result { status = 30002, msg = "请填写您的姓名" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.province <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.city <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaid <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的教育程度" });
            }
            if (item.gaoxiaoid <= 0)
            {
                return Json(new Result { status = 30008, msg = "请填写您的学校名称" });
            }
            if (item.proId <= 0)
            {
                return Json(new Result { status = 30009, msg = "请填写您的专业/院系" });
            }
            if (string.IsNullOrEmpty(item.banjiId))
            {
                return Json(new Result { status = 30010, msg = "请填写您的班级" });
            }
            if (string.IsNullOrEmpty(item.xuehaoId))
            {
                return Json(new Result { status = 30011, msg = "请填写您的学号" });
            }
            // The student number must pass dataValidate.IsNumber. Its code 30018 sits outside the
            // otherwise sequential 30001 to 30017, although it is checked between 30011 and 30012.
            if (!dataValidate.IsNumber(item.xuehaoId))
            {
                return Json(new Result { status = 30018, msg = "学号只能为纯数字" });
            }
            if (string.IsNullOrEmpty(item.graduationtime))
            {
                return Json(new Result { status = 30012, msg = "请填写您的毕业时间" });
            }
            if (item.jobType1 <= 0)
            {
                return Json(new Result { status = 30013, msg = "请填写您的期望职位大类" });
            }
            if (item.jobType2 <= 0)
            {
                return Json(new Result { status = 30014, msg = "请填写您的期望职位小类" });
            }
            if (string.IsNullOrEmpty(item.detailsName))
            {
                return Json(new Result { status = 30015, msg = "请填写您的具体职位" });
            }
            #endregion

            // Limit, timestamp and wtid derivation are the same as in CreateJobIntention. Only the
            // status codes differ: 30016 for the limit and 30017 for a failed write.
            int maxResumeCount = dataConversion.FormateInt(System.Configuration.ConfigurationManager.AppSettings["maxResumeCount"].ToString(), 0);
            if (bllResume.GetCount(item.uid) >= maxResumeCount)
            {
                return Json(new Result { status = 30016, msg = "最多只能创建" + maxResumeCount.ToString() + "个简历" });
            }

            item.date = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");

            #region 求职状态;0：在校学习，1:离职，2：应届毕业生，3：1年以内的，4：1-2年的，5：2-3年的，6：3-4年的，7：4-5年的，8：5-8年的，9：8-10年的，10：在职
            DateTime now = DateTime.Now;
            DateTime graduationDate = Convert.ToDateTime(item.graduationtime + "-01");
            if (now < graduationDate)
            {
                item.wtid = 2;
            }
            else
            {
                TimeSpan sinceGraduation = now - graduationDate;
                int years = sinceGraduation.Days / 365;
                if (years < 1)
                {
                    item.wtid = 3;
                }
                else if (years >= 1 && years < 2)
                {
                    item.wtid = 4;
                }
                else if (years >= 2 && years < 3)
                {
                    item.wtid = 5;
                }
                else if (years >= 3 && years < 4)
                {
                    item.wtid = 6;
                }
                else if (years >= 4 && years < 5)
                {
                    item.wtid = 7;
                }
                else if (years >= 5 && years < 8)
                {
                    item.wtid = 8;
                }
                else if (years >= 8 && years < 10)
                {
                    item.wtid = 9;
                }
                else if (years >= 10)
                {
                    item.wtid = 10;
                }
            }
            #endregion

            int resumeId = 0;
            // The write goes through ByjInsertBasicInfo or ByjEditBasicInfo, chosen by the same
            // CheckPersonalAccountBasicInfo test as in the other creation actions.
            if (new LsfUserBasicInfoBll().CheckPersonalAccountBasicInfo(item.uid) <= 0)
            {
                resumeId = bllResume.ByjInsertBasicInfo(item);
            }
            else
            {
                resumeId = bllResume.ByjEditBasicInfo(item);
            }

            if (resumeId <= 0)
            {
                return Json(new Result { status = 30017, msg = "信息提交失败" });
            }

            #region 写日志
            // Log type 2 uses the user's mobile number, looked up by uid through LsfUser, as the
            // log name.
            YxlLogBll ylLogBll = new YxlLogBll();
            yxlLog log = new yxlLog();
            string mobile = new LsfUser().GetMobileByUid(item.uid);
            log.logType = 2;
            log.logLaiyuan = item.siteid;
            log.logUid = item.uid;
            log.logName = mobile;
            log.logIp = System.Web.HttpContext.Current.Request.UserHostAddress;
            // GetisLog is queried with uid, mobile, type 2 and siteid, and an entry is added only
            // when it returns zero or less. A matching earlier entry, as GetisLog counts it,
            // therefore suppresses a new one.
            if (ylLogBll.GetisLog(item.uid, mobile, 2, item.siteid) <= 0)
            {
                ylLogBll.AddLog(log);
            }
            #endregion
            return Json(new Result { status = 10001, msg = resumeId.ToString() });
        }

        /// <summary>
        /// 编辑简历--报名蔚山蔚周活动专用
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult ByjEditResume([FromBody]ParaResume item)
        {
            #region  数据检查
            // Same checks as EditResume3, including the rule that jnid must be at least 7, but the
            // update goes through ByjEditResume.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" }); //状态码维持原状，防止app端修改后重新打包
            }
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写简历名称" });
            }

            if (item.jnid < 7)
            {
                return Json(new Result { status = 30003, msg = "请选择工作性质名称" });
            }

            if (item.wtid <= 0)
            {
                return Json(new Result { status = 30004, msg = "请填写工作经验名称" });
            }

            if (item.sheng <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写工作地省名称" });
            }

            if (item.shi <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写工作地市名称" });
            }

            if (item.zhen <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写工作地区名称" });
            }

            if (item.xiang <= 0)
            {
                return Json(new Result { status = 30008, msg = "请填写工作街道名称" });
            }
            #endregion

            #region 修改简历
            if (bllResume.ByjEditResume(item) <= 0)
            {
                return Json(new Result { status = 30009, msg = "修改失败" });
            }
            #endregion

            return Json(new Result { status = 10001, msg = "修改成功" });
        }

        /// <summary>
        /// 外取报名蔚山蔚周活动简历数据
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult ByjGetSelectJobIntention([FromBody]lsfResume item)
        {
            // Mirror of GetSelectJobIntention that reads through ByjGetSelectJobIntention. Both
            // ids must be positive, and the record goes back in ResumeResult.data.
            if (item.uid <= 0 || item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            lsfVResume model = bllResume.ByjGetSelectJobIntention(item.uid, item.id);
            if (model == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }

            ResumeResult _returnResult = new ResumeResult();
            _returnResult.status = 10001;
            _returnResult.msg = "ok";
            _returnResult.data = model;
            return Json(_returnResult);
        }

        /// <summary>
        /// 全站搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetResumeByPage([FromBody]lsfResume item)
        {
            // Paging and filters are read from the lsfResume body by GetListByPage; nothing is
            // checked here.
            return Json(bllResume.GetListByPage(item));
        }

        /// <summary>
        /// 首页最新简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeByPageOfShouyeZuixin([FromBody]ParaEncrypt item)
        {
            // Takes an encrypted body, returns the business result unchanged and carries no
            // LoginAuthToken attribute.
            return Json(bllResume.GetResumeByPageOfShouyeZuixin(item));
        }

        /// <summary>
        /// 首页推荐简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeByPageOfShouyeTuijian([FromBody]ParaEncrypt item)
        {
            // Counterpart of the action above, delegating to GetResumeByPageOfShouyeTuijian with
            // the same encrypted body.
            return Json(bllResume.GetResumeByPageOfShouyeTuijian(item));
        }

        /// <summary>
        /// 访问校术派简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspResumeListByPage([FromBody]lsfResume item)
        {
            // The plain lsfResume body is passed straight to GetXspResumeListByPage.
            return Json(bllResume.GetXspResumeListByPage(item));
        }

        /// <summary>
        /// 访问校术派简历列表V2
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetXspResumeListByPageV2(ParaResume1 item) {
            // This action creates its own LsfResumeBll rather than using the field. The
            // ParaResume1 parameter has no [FromBody], but Web API binds complex types from the
            // body by default.
            LsfResumeBll bll = new LsfResumeBll();
            return Json(bll.GetXspResumeListByPageV2(item));
        }

        /// <summary>
        /// 当前用户是否创建过简历
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult HasResume([FromBody]lsfResume item)
        {
            // Whether the user has a resume is decided entirely inside HasResume, and its returned
            // object is serialized as is.
            return Json(bllResume.HasResume(item));
        }

        /// <summary>
        /// 获取详情页简历状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeState([FromBody]ParaResume item)
        {
            // Runs without LoginAuthToken and takes a plain ParaResume.
            return Json(bllResume.GetResumeState(item));
        }

        /// <summary>
        /// 获取详情页按钮状态
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeButtonState([FromBody]ParaEncrypt item)
        {
            // Also runs without LoginAuthToken, but takes an encrypted body.
            return Json(bllResume.GetResumeButtonState(item));
        }

        [HttpPost]
        public IHttpActionResult GetResumeListOfTuijian([FromBody]ParaEncrypt item)
        {
            // The cast makes Json's type argument Dictionary<string, object>. If the business
            // layer returns any other type, the cast throws InvalidCastException before Json runs.
            return Json((Dictionary<string, object>)bllResume.GetResumeListOfTuijian(item));
        }

        /// <summary>
        /// 我发布的简历列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetMyResumeListByPageOfRpoV1([FromBody]ParaEncrypt item)
        {
            // Same dictionary pass-through as GetResumeListOfTuijian, but behind LoginAuthToken.
            // Which user's list comes back is decided in the business layer.
            return Json((Dictionary<string, object>)bllResume.GetMyResumeListByPageOfRpoV1(item));
        }

        /// <summary>
        /// 报名
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost, LoginAuthToken]
        public IHttpActionResult AddUserOfRpoV1([FromBody]ParaEncrypt item)
        {
            // The registration itself is done by AddUserOfRpoV1. This action only forwards the
            // encrypted body and casts the result.
            return Json((Dictionary<string, object>)bllResume.AddUserOfRpoV1(item));
        }

        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetResumeTjListByPageOfRpo([FromBody]ParaEncrypt item)
        {
            // Same forward-and-cast pattern, delegating to GetResumeTjListByPageOfRpo.
            return Json((Dictionary<string, object>)bllResume.GetResumeTjListByPageOfRpo(item));
        }

        [HttpPost, LoginAuthToken]
        public IHttpActionResult SetResumeRefreshState([FromBody]ParaEncrypt item)
        {
            // Unlike the neighbouring actions, the result goes to Json without a dictionary cast.
            return Json(bllResume.SetResumeRefreshState(item));
        }

        [HttpPost, LoginAuthToken]
        public IHttpActionResult SetResumeState()
        {
            // No body is bound, and DelResume is called with no arguments, so this action forwards
            // nothing from the request itself.
            return Json((Dictionary<string, object>)bllResume.DelResume());
        }

        /// <summary>
        /// 简历列表-推荐
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListByPageOfShouyeTuijian([FromBody]ParaEncrypt item)
        {
            // Unauthenticated variant; V4 below carries LoginAuthToken, while this one and V5 do
            // not.
            return Json((Dictionary<string, object>)bllResume.GetListByPageOfShouyeTuijian(item));
        }
        [HttpPost, LoginAuthToken]
        public IHttpActionResult GetListByPageOfShouyeTuijianV4([FromBody]ParaEncrypt item)
        {
            // Same dictionary pass-through, delegating to GetListByPageOfShouyeTuijianV4.
            return Json((Dictionary<string, object>)bllResume.GetListByPageOfShouyeTuijianV4(item));
        }
        /// <summary>
        /// 简历列表-推荐
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetListByPageOfShouyeTuijianV5([FromBody]ParaEncrypt item)
        {
            // Delegates to GetListByPageOfShouyeTuijianV5 with the encrypted body.
            return Json((Dictionary<string, object>)bllResume.GetListByPageOfShouyeTuijianV5(item));
        }

        /// <summary>
        /// 全站搜索
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeByPageV2([FromBody]ParaEncrypt item)
        {
            // Search that takes an encrypted body, whereas GetResumeByPage above takes a plain
            // lsfResume.
            return Json(bllResume.GetListByPageV2(item));
        }

        /// <summary>
        /// 全站搜索(单码转双)
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetResumeByPageV4([FromBody]ParaEncrypt item) {
            // GetResumeByPageV4 delegates to GetListByPageV3. The numbers in the action and
            // business method names differ, so trace by the called method.
            return Json(bllResume.GetListByPageV3(item));
        }

        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetResumeJzl()
        {
            // No parameters; the business call receives nothing from this method.
            return Json((Dictionary<string, object>)bllResume.GetResumeJzl());
        }

        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetIsResume()
        {
            // Same parameterless shape as GetResumeJzl, delegating to GetIsResume.
            return Json((Dictionary<string, object>)bllResume.GetIsResume());
        }

        [HttpPost]
        public IHttpActionResult GetResumeMoneyList([FromBody]ParaEncrypt item)
        {
            // Returns the business layer's money list as a dictionary and carries no
            // LoginAuthToken attribute.
            return Json((Dictionary<string, object>)bllResume.GetResumeMoneyList());
        }

        [HttpPost,LoginAuthToken]
        public IHttpActionResult GetFenxiangResume(ParaEncrypt obj)
        {
            // Like GetXspResumeListByPageV2, the parameter lacks [FromBody] but is still bound
            // from the body as a complex type.
            return Json((Dictionary<string, object>)bllResume.GetFenxiangResume(obj));
        }

    }
}
