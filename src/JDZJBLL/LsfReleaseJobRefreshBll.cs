/*
 * Charges the logged-in company for refreshing its jobs and records each refresh. Insert and
 * InsertV2 both go through Refresh and differ only in product code, day count and fixed time. List
 * serves both record queries, using cxljdzj_days 1 or 30. Prices, spending and balances all come
 * from LsfUserVipBll: type 2 uses the dou price, and any other type uses the integral price.
 */
using System;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 职位刷新：立即刷新、30天每日18点自动刷新，按积分（type 1）或点数（type 2）扣除
    /// </summary>
    public class LsfReleaseJobRefreshBll
    {
        private static ReleaseJobRefreshResult Ret(int status, string msg)
        {
            return new ReleaseJobRefreshResult { status = status, msg = msg };
        }

        /// <summary>
        /// 刷新 jobids（逗号分隔，须为登录企业的职位）：code 为产品编码，按职位数扣费后写刷新记录
        /// </summary>
        private static ReleaseJobRefreshResult Refresh(lsfReleaseJobRefresh item, string code, int days, string refreshtime)
        {
            int uid = LsfUserVipBll.LoginUid();
            if (item == null || string.IsNullOrWhiteSpace(item.jobids))
            {
                return Ret(30001, "未选择职位");
            }
            // Spaces are stripped so that find_in_set can match each id. Empty entries are not
            // counted, so "12, 15," becomes "12,15," and counts 2.
            string jobids = item.jobids.Replace(" ", "");
            int count = jobids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
            // Every id must be a job of this uid. A foreign, missing or repeated id makes the
            // counts differ, which returns 30002 before any charge.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_uid=@uid and find_in_set(cxljdzj_id,@jobids)", new { uid, jobids }) != count)
            {
                return Ret(30002, "职位不存在");
            }
            // Any type other than 2 is treated as 1.
            int type = item.type == 2 ? 2 : 1;
            var p = LsfUserVipBll.Product(code);
            // The charge is the per-job price times the job count; for example, an integral price
            // of 5 for three jobs spends 15.
            int num = (type == 2 ? p.dou : p.integral) * count;
            // When Spend returns false, no job is refreshed and no record is written.
            if (!LsfUserVipBll.Spend(uid, type, num, p.name))
            {
                return Ret(30003, type == 2 ? "点数不足" : "积分不足");
            }
            // Jobs are stamped only after spending succeeds.
            SqlHelper.Execute("update jdzj_releasejob set cxljdzj_refreshdate=now() where cxljdzj_uid=@uid and find_in_set(cxljdzj_id,@jobids)", new { uid, jobids });
            // refreshtime defaults to the current HH:mm, and enddate is today's date plus days.
            var m = new lsfReleaseJobRefresh { uid = uid, jobids = jobids, type = type, num = num, days = days, refreshtime = refreshtime ?? DateTime.Now.ToString("HH:mm"), enddate = DateTime.Now.Date.AddDays(days).ToString("yyyy-MM-dd") };
            m.id = SqlHelper.Insert("insert into jdzj_releasejobrefresh (cxljdzj_uid,cxljdzj_jobids,cxljdzj_type,cxljdzj_num,cxljdzj_days,cxljdzj_refreshtime,cxljdzj_enddate) values (@uid,@jobids,@type,@num,@days,@refreshtime,@enddate)", m);
            // The balance is read after spending, so it already reflects num.
            return new ReleaseJobRefreshResult { status = 10001, msg = "刷新成功", num = num, balance = LsfUserVipBll.Balance(uid, type), data = m };
        }

        /// <summary>
        /// 立即刷新
        /// </summary>
        public ReleaseJobRefreshResult Insert(lsfReleaseJobRefresh item)
        {
            return Refresh(item, "refresh", 1, null);
        }

        /// <summary>
        /// 立即刷新，并在之后30天每日18点自动刷新
        /// </summary>
        public ReleaseJobRefreshResult InsertV2(lsfReleaseJobRefresh item)
        {
            return Refresh(item, "refresh30", 30, "18:00");
        }

        private static ReleaseJobRefreshResult List(string where, lsfReleaseJobRefresh item)
        {
            // A null or empty addtime disables the date filter through the coalesce test.
            var args = new { uid = LsfUserVipBll.LoginUid(), date = item == null ? null : item.addtime };
            var list = SqlHelper.GetList<lsfReleaseJobRefresh>("select * from jdzj_releasejobrefresh where cxljdzj_uid=@uid and " + where
                + " and (coalesce(@date,'')='' or date(cxljdzj_addtime)=@date) order by cxljdzj_id desc", args);
            return list.Count <= 0 ? Ret(30002, "未查到数据") : new ReleaseJobRefreshResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 登录企业的立即刷新记录（addtime 给出日期时只取当天）
        /// </summary>
        public ReleaseJobRefreshResult GetAccountByRefresh(lsfReleaseJobRefresh item)
        {
            return List("cxljdzj_days=1", item);
        }

        /// <summary>
        /// 登录企业的30天自动刷新记录（addtime 给出日期时只取当天添加的）
        /// </summary>
        public ReleaseJobRefreshResult GetAccountByRefreshV2(lsfReleaseJobRefresh item)
        {
            return List("cxljdzj_days=30", item);
        }

        /// <summary>
        /// 距下次自动刷新的秒数（取仍有效的最近一条自动刷新）
        /// </summary>
        public ReleaseJobRefreshResult GetNowRefreshInfo(lsfReleaseJobRefresh item)
        {
            // Takes the newest 30-day record whose end date is still ahead.
            var m = SqlHelper.GetModel<lsfReleaseJobRefresh>("select * from jdzj_releasejobrefresh where cxljdzj_uid=@uid and cxljdzj_days=30 and cxljdzj_enddate>now() order by cxljdzj_id desc limit 1", new { uid = LsfUserVipBll.LoginUid() });
            if (m == null)
            {
                return Ret(30002, "没有自动刷新");
            }
            // The next run is today at the stored refreshtime, moved to tomorrow if that time has
            // passed. At 19:00 with 18:00 stored, the countdown is 23 hours, or 82800 seconds.
            DateTime next = DateTime.Today.Add(TimeSpan.Parse(m.refreshtime));
            if (next <= DateTime.Now)
            {
                next = next.AddDays(1);
            }
            return new ReleaseJobRefreshResult { status = 10001, msg = "ok", countdown = (long)(next - DateTime.Now).TotalSeconds, data = m };
        }

        /// <summary>
        /// 刷新 jobids 需扣的积分与当前积分余额（未给职位时按一个职位）
        /// </summary>
        public ReleaseJobRefreshResult GetIntegralByRefreshJob(lsfReleaseJobRefresh item)
        {
            // With no jobids, Math.Max prices a single job. Unlike Refresh, the ids are neither
            // trimmed nor checked against the company's jobs.
            int count = item == null || item.jobids == null ? 0 : item.jobids.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries).Length;
            int uid = LsfUserVipBll.LoginUid();
            return new ReleaseJobRefreshResult { status = 10001, msg = "ok", num = LsfUserVipBll.Product("refresh").integral * Math.Max(count, 1), balance = LsfUserVipBll.Balance(uid, 1) };
        }

        /// <summary>
        /// 刷新一个职位需扣的点数与当前点数余额
        /// </summary>
        public ReleaseJobRefreshResult GetDouCountByRefreshJob()
        {
            int uid = LsfUserVipBll.LoginUid();
            // The dou price is for one job only, and the balance is the type 2 balance.
            return new ReleaseJobRefreshResult { status = 10001, msg = "ok", num = LsfUserVipBll.Product("refresh").dou, balance = LsfUserVipBll.Balance(uid, 2) };
        }
    }
}
