/*
 * Serves integral-record queries and the daily check-in for a user. Each public method checks its
 * input, queries jdzj_integralrecord or jdzj_renwu through SqlHelper, and wraps the outcome in an
 * IntegralRecord2Result: status is 10001 on success and 3000x on failure. Successful list and
 * check-in results also carry the value from LsfUserVipBll.Balance. HasQiandao is shared by the
 * read-only check and by Qiandao, which uses it to refuse a second check-in on the same day.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 积分记录：邀请注册明细、未得积分的任务、签到
    /// </summary>
    public class LsfIntegralRecordBll
    {
        private static IntegralRecord2Result Ret(int status, string msg)
        {
            return new IntegralRecord2Result { status = status, msg = msg };
        }

        /// <summary>
        /// 邀请注册所得积分的明细（uid）
        /// </summary>
        public IntegralRecord2Result GetListOfYaoqingReg(lsfIntegralRecord2 item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Only records whose description is the literal '邀请注册' are returned, newest first. An
            // empty list gives 30002 and no balance.
            var list = SqlHelper.GetList<lsfIntegralRecord2>("select * from jdzj_integralrecord where cxljdzj_user_id=@uid and cxljdzj_rec_Des='邀请注册' order by cxljdzj_id desc", new { item.uid });
            if (list.Count <= 0)
            {
                return Ret(30002, "未查到数据");
            }
            return new IntegralRecord2Result { status = 10001, msg = "ok", integral = LsfUserVipBll.Balance(item.uid, 1), dataList = list };
        }

        /// <summary>
        /// 还没有得到积分的任务（每日任务看今天，新手任务看全部）：rec_Des 为任务名，rec_Integral 为可得积分
        /// </summary>
        public IntegralRecord2Result GetHasNotIntegralList(lsfIntegralRecord2 item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Task rows are aliased into rec_Des and rec_Integral so the same record model can
            // carry them. The NOT EXISTS body comes from LsfRenwuBll.Done and is bound with this
            // uid.
            var list = SqlHelper.GetList<lsfIntegralRecord2>("select r.cxljdzj_id,r.cxljdzj_name as cxljdzj_rec_Des,r.cxljdzj_integral as cxljdzj_rec_Integral from jdzj_renwu r where not exists ("
                + LsfRenwuBll.Done + ") order by r.cxljdzj_sort", new { item.uid });
            if (list.Count <= 0)
            {
                return Ret(30002, "任务已全部完成");
            }
            return new IntegralRecord2Result { status = 10001, msg = "ok", integral = LsfUserVipBll.Balance(item.uid, 1), dataList = list };
        }

        internal static bool HasQiandao(int uid)
        {
            // curdate() is the start of today by the database clock, so any '签到' record from
            // midnight on counts.
            return SqlHelper.ScalarInt("select count(*) from jdzj_integralrecord where cxljdzj_user_id=@uid and cxljdzj_rec_Des='签到' and cxljdzj_rec_Date>=curdate()", new { uid }) > 0;
        }

        /// <summary>
        /// 今天是否已签到（uid）：msg 为 1 已签到，0 未签到
        /// </summary>
        public IntegralRecord2Result GetIsHasQiandao(lsfIntegralRecord2 item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            return Ret(10001, HasQiandao(item.uid) ? "1" : "0");
        }

        /// <summary>
        /// 当前登录用户签到，得到“签到”任务的积分
        /// </summary>
        public IntegralRecord2Result Qiandao(lsfIntegralRecord2 item)
        {
            // The uid comes from the login, not from item, which is not read.
            int uid = LsfUserVipBll.LoginUid();
            if (HasQiandao(uid))
            {
                return Ret(30002, "今天已签到");
            }
            // The reward is whatever the '签到' task row holds, so changing that row changes the
            // check-in reward.
            int num = SqlHelper.ScalarInt("select cxljdzj_integral from jdzj_renwu where cxljdzj_name='签到'");
            LsfUserVipBll.AddIntegral(uid, num, "签到");
            return new IntegralRecord2Result { status = 10001, msg = "签到成功，获得" + num + "积分", integral = LsfUserVipBll.Balance(uid, 1) };
        }
    }
}
