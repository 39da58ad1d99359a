/*
 * Puts an employer's job at the top of a placement slot (location, city and keyword) for a run of
 * days. Both public entry points call Check first. Check confirms the job belongs to the user,
 * picks the discounted price for the requested days and schedules the run after any active booking
 * of the same slot. Save then writes the booking row. AddJobTop charges points (dou) or integral
 * up front and stores an active row (state 1). AddJobTopV2 stores an unpaid row (state 0, paytype
 * 3), which GetKeySdate and TopType ignore because they count only state 1.
 */
using System;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 职位置顶：用积分或点数置顶（立即生效），或生成在线支付的置顶订单（支付后生效）
    /// </summary>
    public class LsfReleaseJobTopBll
    {
        private static ReleaseJobTopResult Ret(int status, string msg)
        {
            return new ReleaseJobTopResult { status = status, msg = msg };
        }

        /// <summary>
        /// 检查参数并算出排期与折后价：职位须属 uid，位置与天数须有折扣设置
        /// </summary>
        private static ReleaseJobTopResult Check(lsfReleaseJobTop item, int uid, out lsfReleaseJobTopZhekou price)
        {
            // Returns null on success, after filling uid, trimmed key, sdate, edate, price and
            // ordernum on item. On failure it returns the error result and price stays null, so
            // callers must test the return value before touching price.
            price = null;
            if (item == null || item.jobid <= 0 || item.city <= 0 || item.days <= 0 || string.IsNullOrWhiteSpace(item.key))
            {
                return Ret(30001, "参数有误");
            }
            // The count matches both job id and uid, so a job owned by another user fails the same
            // way as a missing one.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_id=@jobid and cxljdzj_uid=@uid", new { item.jobid, uid }) <= 0)
            {
                return Ret(30002, "职位不存在");
            }
            // TopType selects first-time or repeat discounts, and the days filter leaves only rows
            // for exactly item.days; the first row sets the price.
            var list = LsfReleaseJobTopZhekouBll.List(item.location, LsfReleaseJobTopZhekouBll.TopType(uid), item.days);
            if (list.Count <= 0)
            {
                return Ret(30003, "未设置该置顶位置或天数");
            }
            price = list[0];
            item.uid = uid;
            item.key = item.key.Trim();
            // The earliest start is tomorrow, pushed past the end of any active booking of the
            // same location, city and key. E.g. with days 7 and a start on day D, edate below
            // becomes D+6, so both ends are inclusive.
            item.sdate = new LsfReleaseJobTopInfoBll().GetKeySdate(item.location, item.city, item.key, DateTime.Now.AddDays(1).Date, item.days);
            item.edate = DateTime.Parse(item.sdate).AddDays(item.days - 1).ToString("yyyy-MM-dd");
            item.price = price.price;
            // The order number is the current time to the millisecond followed by the uid digits.
            item.ordernum = DateTime.Now.ToString("yyyyMMddHHmmssfff") + uid;
            return null;
        }

        private static int Save(lsfReleaseJobTop item)
        {
            return SqlHelper.Insert("insert into jdzj_releasejobtop (cxljdzj_uid,cxljdzj_jobid,cxljdzj_location,cxljdzj_city,cxljdzj_key,cxljdzj_days,cxljdzj_sdate,cxljdzj_edate,cxljdzj_paytype,cxljdzj_num,cxljdzj_price,cxljdzj_ordernum,cxljdzj_state) "
                + "values (@uid,@jobid,@location,@city,@key,@days,@sdate,@edate,@paytype,@num,@price,@ordernum,@state)", item);
        }

        /// <summary>
        /// 登录企业用积分（paytype 1）或点数（paytype 2）置顶职位，余额不足不置顶
        /// </summary>
        public ReleaseJobTopResult AddJobTop(lsfReleaseJobTop item)
        {
            int uid = LsfUserVipBll.LoginUid();
            lsfReleaseJobTopZhekou price;
            var err = Check(item, uid, out price);
            if (err != null)
            {
                return err;
            }
            // Any paytype other than 2 is treated as 1, which is integral.
            item.paytype = item.paytype == 2 ? 2 : 1;
            item.num = item.paytype == 2 ? price.dou : price.integral;
            // The balance is charged before the booking row is written. If Spend returns false,
            // nothing is saved and the job's istop flag is untouched.
            if (!LsfUserVipBll.Spend(uid, item.paytype, item.num, "职位置顶" + item.days + "天"))
            {
                return Ret(30004, item.paytype == 2 ? "点数不足" : "积分不足");
            }
            // State 1 makes this booking count when GetKeySdate schedules later bookings and when
            // TopType decides the user has topped before.
            item.state = 1;
            item.id = Save(item);
            SqlHelper.Execute("update jdzj_releasejob set cxljdzj_istop=1 where cxljdzj_id=@jobid", new { item.jobid });
            return new ReleaseJobTopResult { status = 10001, msg = "置顶成功", data = item };
        }

        /// <summary>
        /// 生成在线支付的置顶订单（uid 取参数），支付确认后才生效
        /// </summary>
        public ReleaseJobTopResult AddJobTopV2(lsfReleaseJobTop item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            lsfReleaseJobTopZhekou price;
            var err = Check(item, item.uid, out price);
            if (err != null)
            {
                return err;
            }
            // Paytype 3 with state 0 is an order waiting for online payment. No balance is charged
            // here and the job's istop flag is not set.
            item.paytype = 3;
            item.state = 0;
            item.id = Save(item);
            return new ReleaseJobTopResult { status = 10001, msg = "订单已生成", data = item };
        }
    }
}
