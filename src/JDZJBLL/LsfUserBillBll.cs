/*
 * Returns one user's bills for one year, grouped by month, from jdzj_userbill. The request is
 * decrypted into a uid and a year. Each month's row count and money sum goes into the list, and a
 * running total is kept. Bad input returns 30001, no rows returns 30002, and success returns 10001
 * with the year, the total and the monthly rows.
 */
using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 用户 RPO 服务费账单
    /// </summary>
    public class LsfUserBillBll
    {
        /// <summary>
        /// RPO 账单按月统计：加密参数 {uid,year}（year 为 0 取今年），每月账单数与金额，及全年合计
        /// </summary>
        public object GetRpoTjTongjiList(ParaEncrypt item)
        {
            var m = item == null ? null : AESOperator.DecryptJson<lsfUserBill>(item.data);
            if (m == null || m.uid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // A year of 0 or less becomes DateTime.Now.Year. The resolved year is the one echoed
            // back in the result.
            var args = new { m.uid, year = m.year > 0 ? m.year : DateTime.Now.Year };
            var list = new List<Dictionary<string, object>>();
            decimal total = 0;
            using (var dr = SqlHelper.Reader("select month(cxljdzj_addtime), count(*), sum(cxljdzj_money) from jdzj_userbill where cxljdzj_uid=@uid and year(cxljdzj_addtime)=@year group by month(cxljdzj_addtime) order by 1", args))
            {
                while (dr.Read())
                {
                    // Columns are read by position: 0 is the month, 1 is the count and 2 is the
                    // sum. total adds the same sum column that each row reports, so it always
                    // equals the sum of the listed monthly money values.
                    total += dr.GetDecimal(2);
                    list.Add(new Dictionary<string, object> { { "month", dr.GetInt32(0) }, { "count", dr.GetInt32(1) }, { "money", dr.GetDecimal(2) } });
                }
            }
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "year", args.year }, { "total", total }, { "dataList", list } };
        }
    }
}
