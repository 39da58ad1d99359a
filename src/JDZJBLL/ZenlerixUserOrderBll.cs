/*
 * Takes a user order from payment to delivery. A payment notice goes through PayIsFunishV4, which
 * loads the order by id, checks the paid amount against its price, records the payment with
 * UpdateOrder and then calls Effect. Effect grants what was bought according to the order type.
 * The order row holds the state these steps share: cxljdzj_ispay must be set before Effect acts,
 * and once cxljdzj_iseffect is above 0 Effect does not grant the order again. ZenlerixVIPInfo
 * looks up a membership type's name.
 */
using System;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 用户订单的支付与生效（支付页、支付宝/微信通知）
    /// </summary>
    public class ZenlerixUserOrderBll
    {
        /// <summary>
        /// 用户的订单
        /// </summary>
        public zenlerixUserOrder GetOrderInfo(int uid, int orderid)
        {
            // Matches only the owner's orders that are not marked deleted, and also returns
            // content under the alias cxljdzj_contentValue.
            return SqlHelper.GetModel<zenlerixUserOrder>("select *,cxljdzj_content as cxljdzj_contentValue from jdzj_userorder where cxljdzj_id=@orderid and cxljdzj_uid=@uid and cxljdzj_isdel=0", new { uid, orderid });
        }

        /// <summary>
        /// 订单
        /// </summary>
        public zenlerixUserOrder GetOrderInfo(int orderid)
        {
            // Matches on id alone, with no owner or deletion filter; the payment and Effect paths
            // below use this overload.
            return SqlHelper.GetModel<zenlerixUserOrder>("select *,cxljdzj_content as cxljdzj_contentValue from jdzj_userorder where cxljdzj_id=@orderid", new { orderid });
        }

        /// <summary>
        /// 更新订单的支付状态、交易号、生效状态与支付方式（1 支付宝 2 微信）
        /// </summary>
        public int UpdateOrder(int orderid, int ispay, string out_trade_no, string trade_no, int iseffect, int payType = 1)
        {
            // Sets cxljdzj_payTime to the database's now() on every call, so a second call
            // overwrites the earlier payment time.
            return SqlHelper.Execute("update jdzj_userorder set cxljdzj_ispay=@ispay, cxljdzj_outTradeNo=@out_trade_no, cxljdzj_payNum=@trade_no, cxljdzj_iseffect=@iseffect, cxljdzj_payType=@payType, cxljdzj_payTime=now() where cxljdzj_id=@orderid", new { orderid, ispay, out_trade_no, trade_no, iseffect, payType });
        }

        /// <summary>
        /// 简历置顶订单支付完成：记支付，简历置顶 days 天（从未到期的置顶日或今天起算）
        /// </summary>
        public int UpdateResumeTopOrder(int orderid, int ispay, string out_trade_no, string trade_no, int payType, int uid, int resumeId, int days)
        {
            // The new top date counts from the later of the stored top date and now. A resume
            // topped until 3 days from now, with days 7, ends 10 days from now; an expired or null
            // date gives now plus 7. The row must belong to uid.
            int n = SqlHelper.Execute("update jdzj_resume set cxljdzj_topdate=date_add(greatest(coalesce(cxljdzj_topdate, now()), now()), interval @days day) where cxljdzj_id=@resumeId and cxljdzj_uid=@uid", new { uid, resumeId, days });
            // The order is marked effective only when a resume row was updated; otherwise it is
            // stored as paid but not effective.
            return UpdateOrder(orderid, ispay, out_trade_no, trade_no, n > 0 ? 1 : 0, payType);
        }

        /// <summary>
        /// 支付通知：订单存在、金额相符时记为已支付并发放所购内容；已支付过的订单直接返回 true
        /// </summary>
        public bool PayIsFunishV4(string dno, string trade_no, string total_amount, int payType)
        {
            // A dno that is not an int becomes 0 and is looked up as order id 0.
            zenlerixUserOrder order = GetOrderInfo(ZenlerixComm.dataConversion.FormateInt(dno, 0));
            decimal amount;
            if (order == null || !decimal.TryParse(total_amount, out amount))
            {
                return false;
            }
            // This is checked before the amount, so a repeated notice for a paid order returns
            // true and writes nothing.
            if (order.ispay > 0)
            {
                return true;
            }
            // Decimal equality ignores trailing zeros, so "100.00" matches a price of 100.
            if (order.price != amount)
            {
                return false;
            }
            // The order's own ordernum is stored as the out trade number, and effect starts at 0
            // until Effect decides it. Effect's result is not used, so true is returned even when
            // granting fails.
            UpdateOrder(order.id, 1, order.ordernum, trade_no, 0, payType);
            Effect(order.id);
            return true;
        }

        /// <summary>
        /// 同步返回：订单已由异步通知记为已支付
        /// </summary>
        public bool PayIsFunishTongbuV4(string dno, string trade_no, string total_amount)
        {
            zenlerixUserOrder order = GetOrderInfo(ZenlerixComm.dataConversion.FormateInt(dno, 0));
            // trade_no and total_amount are not checked; the answer rests only on cxljdzj_ispay,
            // which the notice path sets.
            return order != null && order.ispay > 0;
        }

        /// <summary>
        /// 发放已支付且未生效订单所购的内容，并记为已生效；返回 1 成功，0 未生效
        /// </summary>
        public int Effect(int orderid)
        {
            zenlerixUserOrder order = GetOrderInfo(orderid);
            if (order == null || order.ispay <= 0 || order.iseffect > 0)
            {
                return 0;
            }
            ZenlerixUserVipBll vipBll = new ZenlerixUserVipBll();
            // Content parsed as an int, 0 when it is not numeric. For types 1 and 2 it is passed
            // as the membership type id, not as a quantity.
            int count = ZenlerixComm.dataConversion.FormateInt(order.content, 0);
            int state = 0;
            switch (order.type)
            {
                case 1:
                case 2:
                    state = vipBll.UpdateToNewPlans(order.uid, count, order.id);
                    break;
                case 3:
                    state = vipBll.AddCompanyVIPIntegral(order.uid, count) ? 1 : 0;
                    break;
                case 4:
                    state = vipBll.AddCompanyVIPSms(order.uid, count) ? 1 : 0;
                    break;
                case 5:
                    state = SqlHelper.Execute("update jdzj_uservip set cxljdzj_dou=cxljdzj_dou+@count where cxljdzj_uid=@uid", new { order.uid, count }) > 0 ? 1 : 0;
                    break;
                case 6:
                    // Content is multiplied by 100 before it is added, e.g. content "50" adds
                    // 5000.
                    state = vipBll.AddCompanyVIPQyMoney(order.uid, count * 100) ? 1 : 0;
                    break;
                case 7:
                    // Content here has the form "resumeId|days", e.g. "12|30" tops resume 12 for
                    // 30 days. A missing days part becomes 0, and the @days>0 condition then
                    // updates nothing.
                    string[] ctArr = (order.content ?? "").Split('|');
                    var top = new { order.uid, resid = ZenlerixComm.dataConversion.FormateInt(ctArr[0], 0), days = ctArr.Length > 1 ? ZenlerixComm.dataConversion.FormateInt(ctArr[1], 0) : 0 };
                    state = SqlHelper.Execute("update jdzj_resume set cxljdzj_topdate=date_add(greatest(coalesce(cxljdzj_topdate, now()), now()), interval @days day) where cxljdzj_id=@resid and cxljdzj_uid=@uid and @days>0", top) > 0 ? 1 : 0;
                    break;
                case 8:
                    state = SqlHelper.Execute("update jdzj_uservip set cxljdzj_mobilecount=cxljdzj_mobilecount+@count where cxljdzj_uid=@uid", new { order.uid, count }) > 0 ? 1 : 0;
                    break;
            }
            // Any other type leaves state at 0. Because state is written back, a grant that failed
            // stays at iseffect 0, and a later Effect call will try it again.
            SqlHelper.Execute("update jdzj_userorder set cxljdzj_iseffect=@state where cxljdzj_id=@orderid", new { orderid, state });
            return state;
        }
    }

    /// <summary>
    /// 会员类型信息
    /// </summary>
    public class ZenlerixVIPInfo
    {
        public int Id { get; set; }
        public string Name { get; set; }

        /// <summary>
        /// 按会员类型 id 取名称，未找到时名称为空
        /// </summary>
        public static ZenlerixVIPInfo GetValue3(int vipid)
        {
            return new ZenlerixVIPInfo { Id = vipid, Name = Convert.ToString(SqlHelper.Scalar("select cxljdzj_cardname from jdzj_vip where cxljdzj_id=@vipid", new { vipid })) };
        }
    }
}
