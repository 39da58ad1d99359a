/*
 * Routes company-profile requests to two business layers and serializes each result unchanged,
 * adding no status envelope here. Reads and edits of the company record, completeness checks,
 * listings and sync requests go to a per-request ZenlerixCompanyBll. The single-company lookup,
 * the add/edit pairs and the trade, property and size option lists go to a static YbhCompanyBll
 * that all requests share. Writes and account-bound reads carry LoginAuthToken, one existence
 * check uses AuthToken instead, and many lookups have no token attribute. Actions typed
 * ParaEncrypt, described in their summaries as encrypted, hand that wrapper to the business layer,
 * and several have a plain counterpart that takes the model directly.
 */
using System.Web.Http;
using JDZJBLL;
using Swagger.Net.Annotations;
using System.Collections.Generic;
using System.Net.Http;
using System.Web;
using System.Web.Http.Description;
using System.Web.Http.Results;
using System.Web.Http.Routing;
using JALLARAModel;
using ZenlerixAuthHelp;

namespace WebApi.Controllers
{
    [ApiExplorerSettings(IgnoreApi = true)]
    public class CompanyController : ApiController
    {
        /// <summary>
        /// Created with each controller, so per request under Web API's default activation.
        /// </summary>
        readonly ZenlerixCompanyBll bll = new ZenlerixCompanyBll();
        /// <summary>
        /// Static, so one instance serves every request and thread at once; any state it holds is
        /// shared across them.
        /// </summary>
        private static readonly YbhCompanyBll ybhBll = new YbhCompanyBll();

        /// <summary>
        /// 企业：公司基本信息资料
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetComInfo([FromBody] zenlerixCompany item)
        {
            return Json(bll.GetSelect(item));
        }

        /// <summary>
        /// app中心：公司基本信息资料
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAppCenterInfo([FromBody] zenlerixCompany item)
        {
            return Json(bll.GetAppCenterInfo(item));
        }

        /// <summary>
        /// 企业：修改公司基本信息资料
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditComInfoE([FromBody] ParaEncrypt item)
        {
            // Takes the ParaEncrypt wrapper and leaves its decoding to UpdateE.
            return Json(bll.UpdateE(item));
        }

        /// <summary>
        /// Plain-model counterpart of EditComInfoE, calling Update instead of UpdateE.
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditComInfo([FromBody] zenlerixCompany item)
        {
            return Json(bll.Update(item));
        }

        /// <summary>
        /// 企业：修改公司基本信息资料2
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditComInfo2([FromBody] zenlerixCompany item)
        {
            // Although it shares the summary with EditComInfo, this calls UpdateCompanyLxInfo, a
            // separate business-layer update.
            return Json(bll.UpdateCompanyLxInfo(item));
        }


        /// <summary>
        /// 企业：创建者修改公司基本信息资料
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditComInfo1([FromBody] zenlerixCompany item)
        {
            // Goes to UpdateCompanyInfo; the summary limits this to the company's creator, but the
            // controller itself checks only the login token.
            return Json(bll.UpdateCompanyInfo(item));
        }
        /// <summary>
        /// 企业：修改公司基本信息资料：经纪人端
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditComInfojm([FromBody] zenlerixCompany item)
        {
            // Broker-side edit, routed to UpdateCompanyInfojm.
            return Json(bll.UpdateCompanyInfojm(item));
        }


        /// <summary>
        /// 获取公司基本信息是否完成
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyBaseInfoISFinish([FromBody] zenlerixCompany item)
        {
            // The completeness result and its shape come entirely from the business layer.
            return Json(bll.GetCompanyBaseInfoISFinish(item));
        }

        /// <summary>
        /// 获取机构基本信息是否完成
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetJigouBaseInfoISFinish([FromBody] zenlerixCompany item)
        {
            // Same kind of check for an institution profile, through GetJigouBaseInfoISFinish.
            return Json(bll.GetJigouBaseInfoISFinish(item));
        }

        /// <summary>
        /// 通过id户去公司名称
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyNameByUID([FromBody] zenlerixCompany item)
        {
            // Carries no token attribute, unlike the edits above.
            return Json(bll.GetCompanyNameByUID(item));
        }

        /// <summary>
        /// 获取单条
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyInfo([FromBody] ParaCompany item)
        {
            // First action served by the static ybhBll; it takes ParaCompany rather than the
            // zenlerixCompany model.
            return Json(ybhBll.GetCompanyInfo(item));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyInfo([FromBody] ybhCompany item)
        {
            return Json(ybhBll.EditCompanyInfo(item));
        }

        /// <summary>
        /// 加密修改
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditCompanyInfoE([FromBody] ParaEncrypt item)
        {
            // Encrypted counterpart of EditCompanyInfo, taking ParaEncrypt instead of ybhCompany.
            return Json(ybhBll.EditCompanyInfoE(item));
        }

        /// <summary>
        /// 加密添加
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyInfoE([FromBody] ParaEncrypt item)
        {
            // Encrypted counterpart of AddCompanyInfo.
            return Json(ybhBll.AddCompanyInfoE(item));
        }

        /// <summary>
        /// 添加
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddCompanyInfo([FromBody] ybhCompany item)
        {
            return Json(ybhBll.AddCompanyInfo(item));
        }

        /// <summary>
        /// 获取行业
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyTrade()
        {
            // The three option-list actions take no body and need no token.
            return Json(ybhBll.GetCompanyTrade());
        }

        /// <summary>
        /// 获取性质
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyProperty()
        {
            return Json(ybhBll.GetCompanyProperty());
        }

        /// <summary>
        /// 获取公司规模
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanySize()
        {
            return Json(ybhBll.GetCompanySize());
        }

        /// <summary>
        /// 查询是否选择为便宜聘
        /// </summary>
        [HttpPost]
        public IHttpActionResult CheckCompanyIdentified([FromBody] ParaCompany item)
        {
            // Answers from ybhBll whether the company is marked for the channel named in the
            // summary.
            return Json(ybhBll.CheckCompanyIdentified(item));
        }

        /// <summary>
        /// 校园聘推荐数据条数
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetXspCompanyDataCount([FromBody] ParaCompany item)
        {
            return Json(ybhBll.GetXspCompanyDataCount(item));
        }

        /// <summary>
        /// 2.0职位企业操作：
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddOrEditInfo([FromBody] ParaEncrypt item)
        {
            // One entry point for both create and edit, with the choice left to AddOrEditInfo.
            return Json(bll.AddOrEditInfo(item));
        }

        /// <summary>
        /// 职位方展示
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetCompanyListByPage([FromBody]ParaEncrypt item)
        {
            return Json(bll.GetCompanyListByPage(item));
        }

        /// <summary>
        /// 机构-公司
        /// </summary>
        [HttpPost]
        [AuthToken]
        public IHttpActionResult ExistsCompanyWithoutJallara([FromBody] zenlerixCompany item)
        {
            // The only action in this controller guarded by AuthToken rather than LoginAuthToken.
            return Json(bll.ExistsCompanyWithoutJallara(item));
        }

        /// <summary>
        /// 机构-生成签名
        /// </summary>
        [HttpPost]
        public IHttpActionResult CreatGenerateToken([FromBody] zenlerixCompany item)
        {
            // Builds its reply without either business layer: a one-entry dictionary holding
            // GenerateToken2.CreateToken() under the key "token".
            return Json(new Dictionary<string, object> { { "token", GenerateToken2.CreateToken() } });
        }


        /// <summary>
        /// 获取世界五百强企业列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetIndex500QiangList([FromBody] zenlerixCompany item)
        {
            // List of large enterprises, filtered as the business layer reads the body.
            return Json(bll.GetIndex500QiangList(item));
        }

        /// <summary>
        /// 获取企业列表（手机端经纪人批量诊断时使用）
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetComList([FromBody] zenlerixCompany item)
        {
            return Json(bll.GetComList(item));
        }

        /// <summary>
        /// 请求同步应市场数据
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult EditJobtongbu([FromBody] zenlerixCompany item)
        {
            // Sync request, sent to EditJobtongbu; GetCompanyJobtongbu at the end shares this
            // summary but calls GetCompanyJobtongbu instead.
            return Json(bll.EditJobtongbu(item));
        }



        /// <summary>
        /// 修改
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateCompanyPhone1([FromBody] zenlerixCompany item)
        {
            // Phone update through UpdateCompanyPhone1.
            return Json(bll.UpdateCompanyPhone1(item));
        }

        /// <summary>
        /// 修改
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult UpdateCompanyWeixin([FromBody] zenlerixCompany item)
        {
            // WeChat update through UpdateCompanyWeixin.
            return Json(bll.UpdateCompanyWeixin(item));
        }

        /// <summary>
        ///个人微信换绑手机
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyWeixinShouji([FromBody] zenlerixCompany item)
        {
            // Despite the action's name, this calls GetUserBasicInfoInfo; the summary describes
            // rebinding a personal WeChat account to a phone.
            return Json(bll.GetUserBasicInfoInfo(item));
        }

        /// <summary>
        /// 获取下载天眼查的企业列表
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetTycComList([FromBody] zenlerixCompany item)
        {
            // No token attribute; the body goes straight to GetTycComList.
            return Json(bll.GetTycComList(item));
        }

        /// <summary>
        /// 获取工作地址
        /// </summary>
        [HttpPost]
        public IHttpActionResult GetDetailedAddress([FromBody] zenlerixCompany item)
        {
            // Work address lookup, answered as GetDetailedAddress returns it.
            return Json(bll.GetDetailedAddress(item));
        }

        /// <summary>
        /// 请求同步应市场数据
        /// </summary>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetCompanyJobtongbu([FromBody] zenlerixCompany item)
        {
            // Token-guarded counterpart of EditJobtongbu that calls GetCompanyJobtongbu.
            return Json(bll.GetCompanyJobtongbu(item));
        }
    }
}
