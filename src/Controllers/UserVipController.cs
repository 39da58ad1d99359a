/*
 * Answers account queries about membership and balances. These cover VIP info, VIP type and level
 * lists, product prices, point balances and usage, default and remaining call counts, SMS counts,
 * and the most top-placement days a user may have. Unlike the other controllers here, there is no
 * field: each action builds its own LsfUserVipBll when called, or LsfUserOrderBll in
 * AddResumeRechargeV2. Almost every action returns the business layer's result as JSON unchanged.
 * GetUserReleaseTop is the one that checks its input and wraps a plain number into msg.
 */
using System.Net.Http;
using System.Web.Http;
using System.Web.Http.Description;
using JDZJDAL;
using JDZJModel;
using JDZJBLL;
using LsfAuthHelp;

namespace WebApi.Controllers
{
    /// <summary>
    /// 用户VIP相关
    /// </summary>
    [ApiExplorerSettings(IgnoreApi=true)]
    public class UserVipController : ApiController
    {

        /// <summary>
        /// 获取企业会员信息[迁移]
        /// </summary>
        /// <param name="item">uid</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAccountVipInfo([FromBody]lsfUserVip item)
        {
            // A new business object per call, so nothing is kept on the controller between
            // actions.
            LsfUserVipBll bll = new LsfUserVipBll();
            return Json(bll.GetAccountVipInfo(item));
        }

        /// <summary>
        /// 获取企业会员信息[迁移]
        /// </summary>
        /// <param name="item">uid</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetAccountVipInfoV2([FromBody]ParaEncrypt item)
        {
            // Takes a ParaEncrypt body instead of lsfUserVip and calls GetAccountVipInfoV2.
            LsfUserVipBll bll = new LsfUserVipBll();
            return Json(bll.GetAccountVipInfoV2(item));
        }

        /// <summary>
        /// 获取会员类型列表[迁移]
        /// </summary>
        /// <param name="item"></param>
        /// <returns>实体：vipid,cardname,num,money,description</returns>
        [HttpPost]
        public IHttpActionResult GetVipList([FromBody]lsfUserVip item)
        {
            // The posted body is bound but never used, because GetVipList takes no arguments.
            LsfUserVipBll bll = new LsfUserVipBll();
            return Json(bll.GetVipList());
        }

        /// <summary>
        /// 获取会员类型列表[迁移]
        /// </summary>
        /// <returns>实体：vipid,cardname,num,money,description</returns>
        [HttpPost]
        public IHttpActionResult GetVipListV2()
        {
            // Returns the list from GetVipListV2. This action declares no body at all.
            LsfUserVipBll bll = new LsfUserVipBll();
            return Json(bll.GetVipListV2());
        }

        /// <summary>
        /// 生成订单（简历刷新置顶）[迁移]
        /// </summary>
        /// <param name="item">uid,resid,days,wstype</param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult AddResumeRechargeV2([FromBody]lsfUserOrder item)
        {
            // Creates an order even though it sits in the VIP controller, so it uses
            // LsfUserOrderBll and passes the whole lsfUserOrder body.
            LsfUserOrderBll bll = new LsfUserOrderBll();
            return Json(bll.AddResumeRechargeV2(item));
        }

        /// <summary>
        /// 获取个人账户总费率
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetGrTotalMoney([FromBody]ParaEncrypt item)
        {
            // The ParaEncrypt body goes to GetGrTotalMoney exactly as posted.
            LsfUserVipBll bll = new LsfUserVipBll();
            return Json(bll.GetGrTotalMoney(item));
        }

        /// <summary>
        /// 查询APP端最大置顶天数[迁移]
        /// </summary>
        /// <param name="item">参数：uid</param>
        /// <returns>最大可置顶天数</returns>
        [HttpPost]
        public IHttpActionResult GetUserReleaseTop([FromBody]lsfUserVip item)
        {
            // A uid of zero or less is treated as "not logged in" and answered with 30001 before
            // the business layer is called.
            if (item.uid <= 0)
                return Json(new Result { status = 30001, msg = "未登录或登录超时，请重新登录" });

            // The day count is sent as text in msg with status 10001. For example, a result of 7
            // becomes msg "7", and a result of 0 also comes back as a success.
            int dtop = new LsfUserVipBll().GetUserReleaseTop(item.uid);
            return Json(new Result { status = 10001, msg = dtop.ToString() });
        }

        #region 简历精准投递
        /// <summary>
        /// 获取（个人，企业）VIP等级,新产品，单个获取！！！，V2废弃，在原VIP接口添加类型参数
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetVipLevel([FromBody]ParaEncrypt item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();

            // Takes the same ParaEncrypt body as GetVipLevel1. The two differ only in which
            // business call they make: the new product here, the older one there.
            return Json(bll.GetVipLevel(item));
        }

        /// <summary>
        /// 获取企业（个人，企业）VIP等级,历史产品，单个获取！！！，V2废弃，在原VIP接口添加类型参数
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetVipLevel1([FromBody]ParaEncrypt item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();

            return Json(bll.GetVipLevel1(item));
        }

        /// <summary>
        /// 获取所有产品等级，V2，企业的
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetVipLevel2([FromBody]ParaEncrypt item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // The body is bound but ignored, because GetVipLevel2 is called without arguments.
            return Json(bll.GetVipLevel2());
        }

        /// <summary>
        /// 产品价格
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetProductPriceInfo()
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // No body is declared, and GetProductPriceInfo receives no input.
            return Json(bll.GetProductPriceInfo());
        }
        #endregion

        #region 企业会员相关
        /// <summary>
        /// 查询我消耗的邀约点[迁移]
        /// </summary>
        /// <param name="item">参数：uid,pageIndex,pageSize</param>
        /// <returns>邀约点相关</returns>
        [HttpPost]
        public IHttpActionResult GetYaoyueCount([FromBody]ParaEncrypt item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // The uid and paging values from the summary all travel inside the ParaEncrypt body,
            // which is passed whole.
            return Json(bll.GetYaoyueCount(item));
        }

        /// <summary>
        /// 查询我的剩余点
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetDouCount([FromBody]ParaEncrypt item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // The remaining balance is computed entirely in GetDouCount from the posted body.
            return Json(bll.GetDouCount(item));
        }

        /// <summary>
        /// 根据兑换点数查询产品
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetProductByDou([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // Finding products by point count is done in GetProductByDou, using the lsfUserVip
            // body as posted.
            return Json(bll.GetProductByDou(item));
        }

        /// <summary>
        /// 查询视频免试限制点余额
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        [LoginAuthToken]
        public IHttpActionResult GetShipinMianshiXianzhiInfo()
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // No request body is declared, and GetShipinMianshiXianzhiInfo is called without
            // arguments.
            return Json(bll.GetShipinMianshiXianzhiInfo());
        }
        #endregion

        #region 邀约记录
        /// <summary>
        /// 查询我消耗的邀约点（h5）[迁移]
        /// </summary>
        /// <param name="item">参数：uid</param>
        /// <returns>Count</returns>
        [HttpPost]
        public IHttpActionResult GetDouCountOfH5([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // H5 variant of the consumed-points query. It takes an lsfUserVip body where
            // GetYaoyueCount takes ParaEncrypt.
            return Json(bll.GetDouCountOfH5(item));
        }
        #endregion

        #region 默认沟通人数 显示在极速沟通和投递箱看过我的哪里
        [HttpPost]
        public IHttpActionResult GetjobCallCountOfH5([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // H5 counterpart of GetjobCallCount, with the same lsfUserVip body.
            return Json(bll.GetjobCallCountOfH5(item));
        }
        #endregion

        /// <summary>
        /// 简历投递默认通话次数
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetjobCallCount([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // GetjobCallCount and GetjobCallSurplusCount take the same body. Going by their
            // summaries, one reports the default number and the other what remains of it.
            return Json(bll.GetjobCallCount(item));
        }

        /// <summary>
        /// 简历投递默认通话次数剩余量
        /// </summary>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetjobCallSurplusCount([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // The remaining count is worked out in GetjobCallSurplusCount. This action only
            // forwards the body.
            return Json(bll.GetjobCallSurplusCount(item));
        }

        #region APP端通话时长充值
        /// <summary>
        /// 查询APP端操作点数
        /// </summary>
        /// <param name="item">参数：uid（type=2添加升级请求订单，type=9添加VIP购买订单），不支持type=5。添加简历刷新订单其它接口处理</param>
        /// <returns>返回：status=10001&msg=time=44minutes&dataList=升级价格/购买价格，status=30001&msg='数据库中无此账户'，status=30002&msg='未查到账户信息'</returns>
        [HttpPost]
        public IHttpActionResult GetSmsOrder([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // Only calls GetSmsCount, which is a read, so no order is created here.
            return Json(bll.GetSmsCount(item));
        }
        #endregion

		#region 获取企业VIP等级
        /// <summary>
        /// 获取企业VIP等级
        /// </summary>
        /// <param name="item"></param>
        /// <returns></returns>
        [HttpPost]
        public IHttpActionResult GetUserVipInfo([FromBody]lsfUserVip item)
        {
            LsfUserVipBll bll = new LsfUserVipBll();
            // Calls GetUserVipInfoV2 with the lsfUserVip body.
            return Json(bll.GetUserVipInfoV2(item));
        }
        #endregion
    }
}
