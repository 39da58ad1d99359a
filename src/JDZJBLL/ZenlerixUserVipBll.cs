/*
 * Reads and changes a user's row in jdzj_uservip. Counters are raised in place, membership is
 * extended from a plan in jdzj_vip, and the publishing check reads the end date. Each update
 * matches on cxljdzj_uid, so when the user has no row it changes nothing and reports failure.
 * CheckedVIPInfo counts that row and AddVIPInfo creates it.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 用户 VIP 信息
    /// </summary>
    public class ZenlerixUserVipBll
    {
        /// <summary>
        /// VIP 信息条数
        /// </summary>
        public int CheckedVIPInfo(int uid)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_uservip where cxljdzj_uid=@uid", new { uid });
        }

        /// <summary>
        /// 添加 VIP 信息，返回新 id
        /// </summary>
        public int AddVIPInfo(int uid)
        {
            return SqlHelper.Insert("insert into jdzj_uservip (cxljdzj_uid) values (@uid)", new { uid });
        }

        /// <summary>
        /// 增加企业积分
        /// </summary>
        public bool AddCompanyVIPIntegral(int uid, int integral)
        {
            return SqlHelper.Execute("update jdzj_uservip set cxljdzj_integral=cxljdzj_integral+@integral where cxljdzj_uid=@uid", new { uid, integral }) > 0;
        }

        /// <summary>
        /// 增加企业短信条数
        /// </summary>
        public bool AddCompanyVIPSms(int uid, int count)
        {
            return SqlHelper.Execute("update jdzj_uservip set cxljdzj_smscount=cxljdzj_smscount+@count where cxljdzj_uid=@uid", new { uid, count }) > 0;
        }

        /// <summary>
        /// 增加企业余额（单位：分）
        /// </summary>
        public bool AddCompanyVIPQyMoney(int uid, int fen)
        {
            return SqlHelper.Execute("update jdzj_uservip set cxljdzj_qymoney=cxljdzj_qymoney+@fen where cxljdzj_uid=@uid", new { uid, fen }) > 0;
        }

        /// <summary>
        /// 开通/续费会员：会员类型 vipid，时长为类型月数乘订单年数（至少 1），从未到期的到期日或今天起算，并赠送点数；企业同步 VIP 标记。成功返回 1
        /// </summary>
        public int UpdateToNewPlans(int uid, int vipid, int orderid)
        {
            // Years come from the order's cxljdzj_num. A value of 0, a negative value or a missing
            // row counts as 1.
            int years = SqlHelper.ScalarInt("select cxljdzj_num from jdzj_userorder where cxljdzj_id=@orderid", new { orderid });
            var args = new { uid, vipid, years = years > 0 ? years : 1 };
            // Because of the join on jdzj_vip, an unknown vipid updates no row and 0 is returned.
            // The term is the plan's cxljdzj_num months times years, counted from the later of the
            // end date and now. For example, a 3-month plan bought for 2 years on an expired
            // membership ends 6 months from now. The plan's cxljdzj_givedou is added to
            // cxljdzj_dou.
            if (SqlHelper.Execute("update jdzj_uservip u join jdzj_vip v on v.cxljdzj_id=@vipid set u.cxljdzj_vipid=v.cxljdzj_id, u.cxljdzj_enddate=date_add(greatest(coalesce(u.cxljdzj_enddate, now()), now()), interval v.cxljdzj_num*@years month), u.cxljdzj_dou=u.cxljdzj_dou+v.cxljdzj_givedou where u.cxljdzj_uid=@uid", args) <= 0)
            {
                return 0;
            }
            // Copies the new end date to the user's company row. Its row count is not checked, so
            // 1 is returned even when the user has no company row.
            SqlHelper.Execute("update jdzj_company c join jdzj_uservip u on u.cxljdzj_uid=c.cxljdzj_uid set c.cxljdzj_isvip=1, c.cxljdzj_vipenddate=u.cxljdzj_enddate where c.cxljdzj_uid=@uid", args);
            return 1;
        }

        /// <summary>
        /// 当前登录企业能否发布宣讲会：会员在有效期内
        /// </summary>
        public Dictionary<string, object> CanOrNotPublishMyXuanjianghui(ParaEncrypt obj)
        {
            var user = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            if (user == null || user.id <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未登录" } };
            }
            // Only an end date strictly in the future counts; a null end date never passes.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_uservip where cxljdzj_uid=@id and cxljdzj_enddate>now()", new { user.id }) > 0)
            {
                return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" } };
            }
            return new Dictionary<string, object> { { "status", 30002 }, { "msg", "非VIP不能发布宣讲会，开通VIP后可发布" } };
        }
    }
}
