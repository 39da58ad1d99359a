/*
 * Two [LoginAuthToken] POST actions forward an encrypted payload to LsfUserBankCardBll to add a
 * card or to page the caller's cards. Each returns the BLL result as JSON, with no checks in this
 * controller.
 */
using JDZJBLL;
using JDZJModel;
using LsfAuthHelp;
using LsfComm;
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;

namespace WebApi.Controllers
{
    /// <summary>
    /// 用户银行卡管理
    /// </summary>
    [ApiExplorerSettings(IgnoreApi = true)]
    public class UserBankCardController : ApiController
    {
        LsfUserBankCardBll bll = new LsfUserBankCardBll();

        /// <summary>
        /// 添加银行卡
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult AddBankCard([FromBody] ParaEncrypt item)
        {
            // Any decoding or validation of the payload is left to AddBankCard; this action adds
            // none.
            return Json(bll.AddBankCard(item));
        }

        /// <summary>
        /// 获取银行卡列表
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetMyBankListByPage([FromBody] ParaEncrypt item)
        {
            // The paging input also arrives inside the encrypted payload, so page values are not
            // read here.
            return Json(bll.GetMyBankListByPage(item));
        }
    }
}
