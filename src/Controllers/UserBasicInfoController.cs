/*
 * Exposes mostly POST actions that read, validate and update a user's basic profile and resume
 * data, each handing its work to a business-layer object and returning the outcome as JSON. Many
 * actions follow one shape: an optional guard on an id, one business call, then a Result whose
 * status is 10001 on success or a 3000x code whose meaning differs from action to action. Several
 * update actions first decrypt AES ciphertext fields of the request into their plaintext or
 * integer counterparts, and only then run field checks that stop at the first failure. From the
 * middle of the class on, most actions pass the request straight to the business layer and
 * serialize whatever it returns, so their status codes are set there. Three business objects are
 * held in fields: two per-request instances of one type and one static instance shared by every
 * request.
 */
using LsfAuthHelp;
using LsfComm;
using JDZJBLL;
using JDZJDAL;
using JDZJModel;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 人才简历基本信息相关API接口。
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = false)]
    public class UserBasicInfoController : ApiController
    {
        /// <summary>
        /// Business object behind most actions here; because Web API builds a new controller for
        /// every request, a fresh instance is created per call and nothing held in it outlives the
        /// request.
        /// </summary>
        private readonly LsfUserBasicInfoBll ubBll = new LsfUserBasicInfoBll();

        /// <summary>
        /// Second instance of the same business type, used only by the registration, V1/V2 profile
        /// and sex-list actions near the end; it is separate from ubBll, so any state one builds up
        /// is not seen by the other.
        /// </summary>
        private LsfUserBasicInfoBll userBasicInfoBll = new LsfUserBasicInfoBll();

        /// <summary>
        ///  检查个人信息必填信息是否已完善
        /// </summary>
        /// <param name="item">实体类</param>
        /// <returns>true已填写false未填写</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHasFinishedPersionalInfo(ParaUserBasicInfo item)
        {
            // The business call answers the whole check from uid alone; no guard on uid runs
            // first, so a zero or negative uid goes straight through and its answer picks one of
            // the two fixed replies.
            if (ubBll.IsHasFinishedPersionalInfo(item.uid))
            {
                return Json(new Result { status = 10001, msg = "必填信息已完善" });
            }
            // A false answer is still an ordinary JSON reply with status 30001, not an HTTP error,
            // so clients must read status.
            return Json(new Result { status = 30001, msg = "必填信息未完善" });
        }
        /// <summary>
        /// 获取个人账号必填信息
        /// </summary>
        /// <param name="item"></param>
       /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMustPersonalAccountBasicInfo2(ParaUserBasicInfo item)
        {
           
            // No uid guard here, unlike GetPersonalinformationBasicInfo2; an unknown or invalid
            // uid shows up only as a null result.
            lsfUserBasicInfo ub = ubBll.GetMustPersonalAccountBasicInfo2(item.uid);
            // Null is the only not-found signal; here it maps to 30001, whereas the guarded
            // lookups below use 30001 for a bad parameter and 30002 for not found, so clients must
            // read status per action.
            if (ub == null)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            // UserBasicInfoReault carries the entity in data, while error replies use the plain
            // Result type, so the JSON shape differs between success and failure.
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 获取个人基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetPersonalinformationBasicInfo2(ParaUserBasicInfo item)
        {
            // Rejects a uid of zero or below before the business layer is touched, so the lookup
            // only ever sees positive ids.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }

            lsfUserBasicInfo ub = ubBll.GetPersonalinformationBasicInfo2(item.uid);
            if (ub == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 更新个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateMustPersonalAccountBasicInfo2(ParaUserBasicInfo item)
        {
           
            // The request object goes to the business layer unchanged and unchecked; a return
            // above zero counts as success, zero or below as failure.
            if (ubBll.UpdateMustPersonalAccountBasicInfo2(item) > 0)
            {
                return Json(new Result { status = 10001, msg = "更新成功" });
            }
            return Json(new Result { status = 30001, msg = "更新失败" });
        }

        /// <summary>
        /// Accepts the profile update with its fields AES-encrypted: fields whose names end in 1,
        /// plus Usex, carry ciphertext that is decrypted and parsed into the matching integer
        /// field, while name, birthday and phone are replaced in place by their decrypted text. A
        /// field is converted only when the text of its source is non-empty, so an empty source
        /// leaves the target with whatever the binder gave it. No field checks follow; the decoded
        /// object goes straight to the business update.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateMustPersonalAccountBasicInfo5(ParaUserBasicInfo item)
        {
            if (!string.IsNullOrEmpty(item.uid1.ToString()))
            {
                // Example: if uid1 decrypts to "123", FormateInt turns it into uid = 123; any
                // plaintext uid sent in the body is overwritten whenever uid1 is present.
                item.uid = dataConversion.FormateInt(AESOperator.Decrypt(item.uid1), 0);
            }
            if (!string.IsNullOrEmpty(item.jobTypeWish21.ToString()))
            {
                item.jobTypeWish2 = dataConversion.FormateInt(AESOperator.Decrypt(item.jobTypeWish21), 0);
            }
            if (!string.IsNullOrEmpty(item.name.ToString()))
            {
                // Decrypted in place: name holds ciphertext on entry and plaintext afterwards, so
                // this step must run only once per request.
                item.name = AESOperator.Decrypt(item.name);
            }
            if (!string.IsNullOrEmpty(item.Usex.ToString()))
            {
                // The sex value arrives in the separate string Usex and is parsed into the integer
                // sex field.
                item.sex = dataConversion.FormateInt(AESOperator.Decrypt(item.Usex), 0);
            }
            if (!string.IsNullOrEmpty(item.birthday.ToString()))
            {
                item.birthday = AESOperator.Decrypt(item.birthday);
            }
            if (!string.IsNullOrEmpty(item.provinceJZ1.ToString()))
            {
                item.provinceJZ = dataConversion.FormateInt(AESOperator.Decrypt(item.provinceJZ1), 0);
            }
            if (!string.IsNullOrEmpty(item.cityJZ1.ToString()))
            {
                item.cityJZ = dataConversion.FormateInt(AESOperator.Decrypt(item.cityJZ1), 0);
            }
            if (!string.IsNullOrEmpty(item.quaId1.ToString()))
            {
                item.quaId = dataConversion.FormateInt(AESOperator.Decrypt(item.quaId1), 0);
            }
            if (!string.IsNullOrEmpty(item.phone.ToString()))
            {
                item.phone = AESOperator.Decrypt(item.phone);
            }
            if (!string.IsNullOrEmpty(item.jobType11.ToString()))
            {
                item.jobType1 = dataConversion.FormateInt(AESOperator.Decrypt(item.jobType11), 0);
            }
            if (!string.IsNullOrEmpty(item.jobType21.ToString()))
            {
                item.jobType2 = dataConversion.FormateInt(AESOperator.Decrypt(item.jobType21), 0);
            }
            if (!string.IsNullOrEmpty(item.jobTypeWish11.ToString()))
            {
                item.jobTypeWish1 = dataConversion.FormateInt(AESOperator.Decrypt(item.jobTypeWish11), 0);
            }
            if (!string.IsNullOrEmpty(item.jobTypeWish21.ToString()))
            {
                item.jobTypeWish2 = dataConversion.FormateInt(AESOperator.Decrypt(item.jobTypeWish21), 0);
            }

            // The fully decoded object is passed on; any result above zero is reported as success.
            if (ubBll.UpdateMustPersonalAccountBasicInfo5(item) > 0)
            {
                return Json(new Result { status = 10001, msg = "更新成功" });
            }
            return Json(new Result { status = 30001, msg = "更新失败" });
        }
        /// <summary>
        /// 更新个人账号基本信息（加密）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateMustPersonalAccountBasicInfo4(ParaUserBasicInfo item)
        {
            // All decryption must finish before the checks below, since they read the plaintext
            // fields; uid is taken from uid1 only when that ciphertext is present.
            if (!string.IsNullOrEmpty(item.uid1.ToString()))
            {
                item.uid = dataConversion.FormateInt(AESOperator.Decrypt(item.uid1), 0);
            }
            // These lines compare with "" only: an empty field becomes "" or 0 directly, and any
            // other value, null included, is handed to AESOperator.Decrypt.
            item.name = item.name == "" ? "" : (AESOperator.Decrypt(item.name));
            // An empty Usex gives sex = 0, which the range check below accepts, so sex is the one
            // checked field that empty input does not reject.
            item.sex = item.Usex == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.Usex), 0);
            item.birthday = item.birthday == "" ? "" : (AESOperator.Decrypt(item.birthday));
            // Empty province, city and education ciphertexts become 0, which the <= 0 checks below
            // turn into 30005, 30006 and 30007.
            item.provinceJZ = item.provinceJZ1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.provinceJZ1), 0);
            item.cityJZ = item.cityJZ1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.cityJZ1), 0);
            item.quaId = item.quaId1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.quaId1), 0);

            // graduationTime is decrypted in place when present but, unlike in
            // UpdateMustPersonalAccountBasicInfo3, is never required.
            if (!string.IsNullOrEmpty(item.graduationTime))
            {
                item.graduationTime = AESOperator.Decrypt(item.graduationTime);
            }

            // Checks run in a fixed order and return at the first failure, so a request missing
            // both name and birthday gets only 30002.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写您的名字" });
            }
            // Only 0 and 1 pass; any other decoded number, such as 2, returns 30003.
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.provinceJZ <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.cityJZ <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaId <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的文化程度" });
            }
            // Logging below is reached only when the update returns above zero; a result of zero
            // or below returns 30009 and writes no log entry.
            if (ubBll.UpdateMustPersonalAccountBasicInfo4(item) <= 0)
            {
                return Json(new Result { status = 30009, msg = "更新失败" });
            }
            // Logging runs after the update has succeeded and does not change the reply: the
            // response is 10001 whether or not an entry is added.
            YxlLogBll logBll = new YxlLogBll();
            yxlLog yxlLog = new yxlLog();
            // The log name is looked up from uid through LsfUserBasicInfo, a different type from
            // the business objects in the fields, and is used both in the entry and in the
            // duplicate check.
            string userName = new LsfUserBasicInfo().GetUidByubPhone(item.uid);
            // logType 2 must match the 2 passed to GetisLog below, or the duplicate check would
            // look at a different kind of entry than the one being added.
            yxlLog.logType = 2;
            yxlLog.logLaiyuan = item.siteid;
            yxlLog.logUid = item.uid;
            yxlLog.logName = userName;
            // The client address is read from the current HttpContext, so this action depends on
            // running inside the ASP.NET request pipeline.
            yxlLog.logIp = System.Web.HttpContext.Current.Request.UserHostAddress;
            // An entry is added only when GetisLog returns zero or less for this uid, name, type 2
            // and site, so an existing matching entry stops a second one from being written.
            if (logBll.GetisLog(item.uid, userName, 2, item.siteid) <= 0)
            {
                logBll.AddLog(yxlLog);
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }
        /// <summary>
        /// 更新个人账号基本信息（加密）
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateMustPersonalAccountBasicInfo6(ParaUserBasicInfo item)
        {
            // Same decryption and validation sequence as UpdateMustPersonalAccountBasicInfo4,
            // except that graduationTime is left untouched and no log entry is written after a
            // successful update.
            if (!string.IsNullOrEmpty(item.uid1.ToString()))
            {
                item.uid = dataConversion.FormateInt(AESOperator.Decrypt(item.uid1), 0);
            }
            item.name = item.name == "" ? "" : (AESOperator.Decrypt(item.name));
            item.sex = item.Usex == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.Usex), 0);
            item.birthday = item.birthday == "" ? "" : (AESOperator.Decrypt(item.birthday));
            item.provinceJZ = item.provinceJZ1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.provinceJZ1), 0);
            item.cityJZ = item.cityJZ1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.cityJZ1), 0);
            item.quaId = item.quaId1 == "" ? 0 : dataConversion.FormateInt(AESOperator.Decrypt(item.quaId1), 0);

            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写您的名字" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.provinceJZ <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.cityJZ <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaId <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的文化程度" });
            }
            // Saves through the separate UpdateMustPersonalAccountBasicInfo6 business call; a
            // result of zero or below is reported as 30009.
            if (ubBll.UpdateMustPersonalAccountBasicInfo6(item) <= 0)
            {
                return Json(new Result { status = 30009, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }
        /// <summary>
        /// 更新个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateMustPersonalAccountBasicInfo3(ParaUserBasicInfo item)
        {
            // Plaintext variant: fields are validated as sent, with no decryption, and the first
            // missing one decides the reply.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写您的名字" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.provinceJZ <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.cityJZ <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaId <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的文化程度" });
            }
            // Of the must-field updates, only this one requires graduationTime, adding status
            // 30008 before the save.
            if (string.IsNullOrEmpty(item.graduationTime))
            {
                return Json(new Result { status = 30008, msg = "请填写您的毕业时间" });
            }
            if (ubBll.UpdateMustPersonalAccountBasicInfo3(item) <= 0)
            {
                return Json(new Result { status = 30009, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }

        /// <summary>
        /// 更新个人账号求职意向
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult JobSearchIntention(ParaUserBasicInfo item)
        {
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // Reads the job-search intention record for uid and returns it; nothing is written in
            // this action.
            lsfUserBasicInfo ub = ubBll.JobSearchIntention(item.uid);
            if (ub == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 获取个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetPersonalAccountBasicInfo2(ParaUserBasicInfo item)
        {
            // Lookup with no uid guard, like GetMustPersonalAccountBasicInfo2; not found is
            // reported as 30001.
            lsfUserBasicInfo ub = ubBll.GetPersonalAccountBasicInfo2(item.uid);
            if (ub == null)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 更新个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdatePersonalAccountBasicInfo2(ParaUserBasicInfo item)
        {
            // Passes the request unchanged and unchecked; success is any result above zero.
            if (ubBll.UpdatePersonalAccountBasicInfo2(item) > 0)
            {
                return Json(new Result { status = 10001, msg = "更新成功" });
            }
            return Json(new Result { status = 30001, msg = "更新失败" });
        }

        /// <summary>
        /// 更新个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdatePersonalAccountBasicInfo3(ParaUserBasicInfo item)
        {
            // Decodes the optional detail fields: names ending in 1 are ciphertexts parsed into
            // integer fields, while hight, country, certificate, graduationTime, qq, address and
            // postcode are replaced in place by their plaintext. Each is converted only when
            // non-empty, so the update receives a mix of decoded values and untouched empty ones;
            // no field is required.
            if (!string.IsNullOrEmpty(item.uid1.ToString()))
            {
                item.uid = dataConversion.FormateInt(AESOperator.Decrypt(item.uid1), 0);
            }
            if (!string.IsNullOrEmpty(item.marryState1.ToString()))
            {
                item.marryState = dataConversion.FormateInt(AESOperator.Decrypt(item.marryState1), 0);

            }
            if (!string.IsNullOrEmpty(item.hight.ToString()))
            {
                item.hight = AESOperator.Decrypt(item.hight);
            }
            if (!string.IsNullOrEmpty(item.country.ToString()))
            {
                item.country = AESOperator.Decrypt(item.country);
            }
            if (!string.IsNullOrEmpty(item.mzId1.ToString()))
            {
                item.mzId = dataConversion.FormateInt(AESOperator.Decrypt(item.mzId1), 0);
            }
            if (!string.IsNullOrEmpty(item.provinceHK1.ToString()))
            {
                item.provinceHK = dataConversion.FormateInt(AESOperator.Decrypt(item.provinceHK1), 0);
            }
            if (!string.IsNullOrEmpty(item.cityHK1.ToString()))
            {
                item.cityHK = dataConversion.FormateInt(AESOperator.Decrypt(item.cityHK1), 0);
            }
            if (!string.IsNullOrEmpty(item.cerId1.ToString()))
            {
                item.cerId = dataConversion.FormateInt(AESOperator.Decrypt(item.cerId1), 0);
            }
            if (!string.IsNullOrEmpty(item.certificate.ToString()))
            {
                item.certificate =AESOperator.Decrypt(item.certificate);
            }
            if (!string.IsNullOrEmpty(item.polId1.ToString()))
            {
                item.polId = dataConversion.FormateInt(AESOperator.Decrypt(item.polId1), 0);
            }
            if (!string.IsNullOrEmpty(item.graduationTime.ToString()))
            {
                item.graduationTime = AESOperator.Decrypt(item.graduationTime);
            }
            if (!string.IsNullOrEmpty(item.qq.ToString()))
            {
                item.qq =AESOperator.Decrypt(item.qq);
            }
            if (!string.IsNullOrEmpty(item.address.ToString()))
            {
                item.address = AESOperator.Decrypt(item.address);
            }
            if (!string.IsNullOrEmpty(item.postcode.ToString()))
            {
                item.postcode = AESOperator.Decrypt(item.postcode);
            }

            // Failure is reported as 30001 here, the same code other actions use for a bad
            // parameter.
            if (ubBll.UpdatePersonalAccountBasicInfo3(item) <= 0)
            {
                return Json(new Result { status = 30001, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }

        /// <summary>
        /// 获取个人账号基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetPersonalAccountBasicInfo(ParaUserBasicInfo item)
        {
            // Lookup with no uid guard; null is reported as 30001.
            lsfUserBasicInfo ub = ubBll.GetPersonalAccountBasicInfo(item.uid);
            if (ub == null)
            {
                return Json(new Result { status = 30001, msg = "未查到数据" });
            }
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 更新 ubasic 且新增简历基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateUbAndAddResume(ParaUserBasicInfo item)
        {
            // One business call handles the whole operation, so the controller sees a single
            // combined result and cannot tell which part failed; above zero means success.
            if (ubBll.UpdateAndAddResume(item) <= 0)
            {
                return Json(new Result { status = 30001, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }

        /// <summary>
        /// 获取用户中心 基本信息
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserCenterBasicInfo(ParaUserBasicInfo item)
        {
            // Keyed by id rather than uid, and jaID is passed along unchecked; only id must be
            // positive.
            if (item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            lsfUserBasicInfo ub = ubBll.GetUserCenterBasicInfo(item.id, item.jaID);
            if (ub == null)
            {
                return Json(new Result { status = 30002, msg = "未查到数据" });
            }
            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 检查学校基本必填信息是否已完善
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHasFinishedSchoolInfo(ParaUserBasicInfo item)
        {
            // Same shape as IsHasFinishedPersionalInfo but for school fields; no uid guard
            // precedes the check.
            if (ubBll.IsHasFinishedSchoolInfo(item.uid))
            {
                return Json(new Result { status = 10001, msg = "必填信息已完善" });
            }
            return Json(new Result { status = 30001, msg = "必填信息未完善" });
        }

        /// <summary>
        /// 获取高校用户管理 的gaoxiaoid
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUserGaoxiaoID(ParaUserBasicInfo item)
        {
            // This action and GetUserGaoxiaoName carry no LoginAuthToken attribute, unlike most
            // actions here.
            if (item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // The single value is wrapped in an otherwise default lsfUserBasicInfo so the reply
            // has the same data shape as the other lookups; there is no not-found branch, so
            // whatever value comes back is returned with 10001.
            lsfUserBasicInfo ub = new lsfUserBasicInfo { gaoxiaoid = ubBll.GetUserGaoxiaoID(item.id) };

            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 获取高校用户管理 的gaoxiaoName
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUserGaoxiaoName(ParaUserBasicInfo item)
        {
            if (item.id <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            // Same wrapping as GetUserGaoxiaoID, filling only gaoxiaoName.
            lsfUserBasicInfo ub = new lsfUserBasicInfo { gaoxiaoName = ubBll.GetUserGaoxiaoName(item.id) };

            return Json(new UserBasicInfoReault { status = 10001, msg = "ok", data = ub });
        }

        /// <summary>
        /// 读取毕业季用户基本信息
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjGetBasicInfo(ParaUserBasicInfo item)
        {
            // Whatever object the business layer returns is serialized as is, so the status codes
            // and messages for this action are decided there.
            return Json(ubBll.ByjGetBasicInfo(item));
        }

        /// <summary>
        /// 更新毕业季用户基本信息
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjUpdateBasicInfo(ParaUserBasicInfo item)
        {
            // Twelve required checks in fixed order, coded 30001 to 30012; the first that fails is
            // returned and later fields are not inspected.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.name))
            {
                return Json(new Result { status = 30002, msg = "请填写您的名字" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.provinceJZ <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.cityJZ <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaId <= 0)
            {
                return Json(new Result { status = 30007, msg = "请填写您的教育程度" });
            }
            // gaoxiaoid, proId, banjiId, xuehaoId and graduationTime are required here, beyond the
            // fields the must-field updates above check.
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
            if (string.IsNullOrEmpty(item.graduationTime))
            {
                return Json(new Result { status = 30012, msg = "请填写您的毕业时间" });
            }
            // A failed save gets 30013, one past the last validation code.
            if (ubBll.ByjUpdateBasicInfo(item) <= 0)
            {
                return Json(new Result { status = 30013, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }

        /// <summary>
        /// 更新毕业季用户基本信息
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateBasicInfo(ParaUserBasicInfo item)
        {
            // Same rule list as ByjUpdateBasicInfo, except that the nickname in name2, not name,
            // is required; the save goes to the separate UpdateBasicInfo business call.
            if (item.uid <= 0)
            {
                return Json(new Result { status = 30001, msg = "参数有误" });
            }
            if (string.IsNullOrEmpty(item.name2))
            {
                return Json(new Result { status = 30002, msg = "请填写您的昵称" });
            }
            if (item.sex < 0 || item.sex > 1)
            {
                return Json(new Result { status = 30003, msg = "请填写您的性别" });
            }
            if (string.IsNullOrEmpty(item.birthday))
            {
                return Json(new Result { status = 30004, msg = "请填写您的出生日期" });
            }
            if (item.provinceJZ <= 0)
            {
                return Json(new Result { status = 30005, msg = "请填写您的居住地省名称" });
            }
            if (item.cityJZ <= 0)
            {
                return Json(new Result { status = 30006, msg = "请填写您的居住地市名称" });
            }
            if (item.quaId <= 0)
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
            if (string.IsNullOrEmpty(item.graduationTime))
            {
                return Json(new Result { status = 30012, msg = "请填写您的毕业时间" });
            }

            if (ubBll.UpdateBasicInfo(item) <= 0)
            {
                return Json(new Result { status = 30013, msg = "更新失败" });
            }
            return Json(new Result { status = 10001, msg = "更新成功" });
        }

        /// <summary>
        /// 个人信息用户-通过id检查个人信息是否已完善
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult IsHFPersionalInfo(ParaUserBasicInfo item)
        {
            // Pass-through: the business result is serialized directly.
            return Json(ubBll.IsHFPersionalInfo(item));
        }

        /// <summary>
        ///企业人爱你才查看个人简历
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjAddBasicInfo(lsfUserBasicInfo item)
        {
            // Binds the body straight to the entity type lsfUserBasicInfo instead of the
            // ParaUserBasicInfo parameter model used above.
            return Json(ubBll.ByjAddBasicInfo(item));
        }

        /// <summary>
        ///企业人爱你才查看个人简历
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult ByjAddBasicInfoE(ParaEncrypt item)
        {
            // Takes a ParaEncrypt wrapper; the controller reads nothing from it and leaves all
            // handling to ByjAddBasicInfoE.
            return Json(ubBll.ByjAddBasicInfoE(item));
        }

        /// <summary>
        ///默认简历
        /// </summary>
        /// <param name="item">body的Parameter参数modle  uid 用户Id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetResumeDefaultInfo(lsfUserResumeDefault item)
        {
            // Bound to lsfUserResumeDefault; the reply is whatever the business call returns.
            return Json(ubBll.GetResumeDefaultInfo(item));
        }

        /// <summary>
        ///前台个人主页 - -  数据
        /// </summary>
        /// <param name="item">body的Parameter参数modle</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetByjHomeUserInfo(lsfUserBasicInfo item)
        {
            return Json(ubBll.GetByjHomeUserInfo(item));
        }

        /// <summary>
        ///前台个人主页 -- 检查个人姓名头像是否完善
        /// </summary>
        /// <param name="item">body的Parameter参数modle  参数有利 uid 用户id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        public IHttpActionResult IsHFNameAndTxInfo(ParaUserBasicInfo item)
        {
            // No LoginAuthToken attribute on this check, while the matching read and update
            // actions below carry one.
            return Json(ubBll.IsHFNameAndTxInfo(item));
        }

        /// <summary>
        ///前台个人主页 -- 获取名字头像
        /// </summary>
        /// <param name="item">body的Parameter参数modle  参数有利 uid 用户id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserBasicNameAndTxInfo(lsfUserBasicInfo item)
        {
            return Json(ubBll.GetUserBasicNameAndTxInfo(item));
        }

        /// <summary>
        ///前台个人主页 -- 修改名字头像
        /// </summary>
        /// <param name="item">body的Parameter参数modle  参数有利 uid 用户id</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateUserBasicNameAndTxInfo(lsfUserBasicInfo item)
        {
            // Pass-through; any checks on the new values happen in the business layer.
            return Json(ubBll.UpdateUserBasicNameAndTxInfo(item));
        }

        /// <param name="item">body的Parameter参数modle</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateUserZuobiao(lsfUserBasicInfo item)
        {
            // Passes the bound entity straight to UpdateUserZuobiao and serializes its result.
            return Json(ubBll.UpdateUserZuobiao(item));
        }

        /// <summary>
        /// 获取喜好
        /// </summary>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        public IHttpActionResult GetLikesList()
        {
            // Takes no input; the returned list depends only on what the business call reads.
            return Json(ubBll.GetLikesList());
        }

        /// <summary>
        /// 获取喜好 根据人uid
        /// </summary>
        /// <param name="item">body的Parameter参数modle</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserLikes(ParaEncrypt item)
        {
            // The encrypted body is passed on unopened; the controller reads nothing from it.
            return Json(ubBll.GetUserLikes(item));
        }

        /// <summary>
        /// 更新喜好
        /// </summary>
        /// <param name="item">body的Parameter参数modle</param>
        /// <returns>200成功informalist输出数据 参数</returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateUserLikes(ParaEncrypt item)
        {
            // Same unopened hand-off as GetUserLikes, to the update call.
            return Json(ubBll.UpdateUserLikes(item));
        }

        /// <summary>
        /// Static, so one YbhUserBasicInfoBll instance is created when the class is initialized and
        /// shared by every request and thread for the life of the application domain; the actions
        /// below use it instead of ubBll.
        /// </summary>
        public static readonly YbhUserBasicInfoBll bll = new YbhUserBasicInfoBll();

        /// <summary>
        /// Binds to ybhUserBasicInfo, a different model from the actions above, and returns the
        /// static business object's result directly.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult isInfoFinished(ybhUserBasicInfo item)
        {
            return Json(bll.isInfoFinished(item));
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserInfo(ybhUserBasicInfo item)
        {
            return Json(bll.GetUserInfo(item));
        }

        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditUserInfo(ybhUserBasicInfo item)
        {
            return Json(bll.EditUserInfo(item));
        }

        /// <summary>
        /// EditUserInfoE and EditUserInfoEV2 take the same ParaEncrypt input and differ only in the
        /// business method they call, so the client picks the variant by route.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditUserInfoE(ParaEncrypt item)
        {
            return Json(bll.EditUserInfoE(item));
        }
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditUserInfoEV2(ParaEncrypt item)
        {
            return Json(bll.EditUserInfoEV2(item));
        }

        /// <summary>
        /// Carries neither HttpPost nor LoginAuthToken, unlike its neighbours; it just serializes
        /// the result of the static object's Search.
        /// </summary>
        public IHttpActionResult Search(YbhParaUserBasicInfo item)
        {
            return Json(bll.Search(item));
        }
        /// <summary>
        /// 用于APP注册后填写个人信息
        /// </summary>
        /// <param name="obj">为加密字符串</param> 
        ///   lsfUserBasicInfo.uid 必填
        /// lsfUserBasicInfo.xueli 必填 
        /// lsfUserBasicInfo.name 必填 昵称
        /// lsfUserBasicInfo.sex 必填 性别
        /// lsfUserBasicInfo.birthday 必填
        /// lsfUserBasicInfo.provinceJZ 必填
        /// lsfUserBasicInfo.cityJZ 必填
        /// lsfUserBasicInfo.cerName 毕业院校
        /// lsfUserBasicInfo.profession 专业
        /// lsfUserBasicInfo.graduationTime 毕业时间
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult RegisterFillBaseInfo(ParaEncrypt obj)
        {
            // Uses the second business object; the fields listed as required sit inside the
            // encrypted body, and none is checked here, so any validation rests on
            // RegisterFillBaseInfo.
            return Json(userBasicInfoBll.RegisterFillBaseInfo(obj));
        }
        /// <summary>
        /// 查看个人资料信息
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetUserInfoV2()
        {
            // No parameter is passed, so which user is read is decided inside GetUserInfoV2
            // itself.
            return Json(userBasicInfoBll.GetUserInfoV2());
        }
        /// <summary>
        /// 获取性别
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetHrsex()
        {

            // Takes no input and carries no LoginAuthToken attribute; the business list is
            // serialized as returned.
            return Json(userBasicInfoBll.GetHrsex());
        }
        
        /// <summary>
        /// 修改个人资料
        /// </summary>
        /// <param name="obj">
        /// </param> 
        ///   lsfUserBasicInfo.name 昵称
        /// lsfUserBasicInfo.sex 性别1男0女
        /// lsfUserBasicInfo.birthday 生日
        /// lsfUserBasicInfo.provinceJZ 省份代码
        /// lsfUserBasicInfo.cityJZ 城市代码
        /// lsfUserBasicInfo.cerName 学校名称
        /// lsfUserBasicInfo.profession 专业名称
        /// lsfUserBasicInfo.studyTime 学历类别上学时期 1职高 2 高中
        /// lsfUserBasicInfo.graduationTime 毕业时间
        /// lsfUserBasicInfo.country 民族  
        ///<returns></returns>
        [HttpPost]
        public IHttpActionResult UpdateUserBasicInfoV1([FromBody]ParaEncrypt obj)
        {
            // FromBody binds the encrypted wrapper from the request body; unlike GetUserInfoV2, no
            // LoginAuthToken attribute is applied.
            return Json(userBasicInfoBll.UpdateUserBasicInfo(obj));
        }
        /// <summary>
        /// 查询个人资料
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUserBasicInfoV1()
        {
            // Takes no input; as with GetUserInfoV2 any choice of user happens inside the business
            // call, but this action carries no LoginAuthToken attribute.
            return Json(userBasicInfoBll.GetUserBasicInfo());
        }
    }
}
