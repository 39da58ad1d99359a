/*
 * Lists the signup periods for agents.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 代理商报名档期业务
    /// </summary>
    public class LsfWTimeBll
    {
        /// <summary>
        /// 档期列表（按开始时间）
        /// </summary>
        public List<lsfWTime> GetList()
        {
            // Periods with the same start time are ordered by id, so the order is stable.
            return SqlHelper.GetList<lsfWTime>("select * from jdzj_wtime order by cxljdzj_startTime,cxljdzj_id");
        }
    }
}
