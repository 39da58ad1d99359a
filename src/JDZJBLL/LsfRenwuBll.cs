/*
 * Lists tasks with a per-user finished flag derived from integral records. A task counts as done
 * when an awarded record (status 1) has the task name as its description. Daily tasks (type 1)
 * count only records from today onward.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 任务大厅：任务（按积分记录判断完成，每日任务只看今天）
    /// </summary>
    public class LsfRenwuBll
    {
        /// <summary>
        /// 任务 r 已由用户 @uid 完成的条件
        /// </summary>
        internal const string Done = "select 1 from jdzj_integralrecord i where i.cxljdzj_user_id=@uid and i.cxljdzj_status=1 and i.cxljdzj_rec_Des=r.cxljdzj_name and (r.cxljdzj_type<>1 or i.cxljdzj_rec_Date>=curdate())";

        private const string Sel = "select r.*,exists (" + Done + ") as cxljdzj_isfinish from jdzj_renwu r ";

        /// <summary>
        /// 任务列表（type 大于 0 时只取该类任务），带用户的完成状态
        /// </summary>
        public RenwuResult GetList(lsfRenwuPara item)
        {
            if (item == null || item.uid <= 0)
            {
                return new RenwuResult { status = 30001, msg = "参数有误" };
            }
            // A type of 0 or less lists every task.
            var list = SqlHelper.GetList<lsfRenwu>(Sel + "where @type<=0 or r.cxljdzj_type=@type order by r.cxljdzj_sort", new { item.uid, item.type });
            if (list.Count <= 0)
            {
                return new RenwuResult { status = 30002, msg = "未查到数据" };
            }
            return new RenwuResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 当前登录用户的每日任务：今日是否签到、今日所得积分、积分余额
        /// </summary>
        public EverydayRenwuResult GetEveryDayRenwuInfo(lsfRenwuPara item)
        {
            int uid = LsfUserVipBll.LoginUid();
            // Uses the login uid, not the parameter object, and keeps only daily tasks.
            var list = SqlHelper.GetList<lsfRenwu>(Sel + "where r.cxljdzj_type=1 order by r.cxljdzj_sort", new { uid });
            return new EverydayRenwuResult
            {
                status = 10001,
                msg = "ok",
                qiandao = LsfIntegralRecordBll.HasQiandao(uid) ? 1 : 0,
                todayIntegral = SqlHelper.ScalarInt("select coalesce(sum(cxljdzj_rec_Integral),0) from jdzj_integralrecord where cxljdzj_user_id=@uid and cxljdzj_status=1 and cxljdzj_rec_Date>=curdate()", new { uid }),
                integral = LsfUserVipBll.Balance(uid, 1),
                dataList = list
            };
        }
    }
}
