/*
 * Lists a user's job subscriptions, with the two job-type ids and the city id replaced by their
 * names.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 订阅列表（带职位类别与城市名称）
    /// </summary>
    public class LsfVDingyueBll
    {
        /// <summary>
        /// 用户的订阅，新的在前
        /// </summary>
        public List<lsfVDingyue> GetSelect(ParaVDingyue item)
        {
            // Left joins keep a subscription whose type or city id has no match, with a null name.
            // Descending id puts the newest first.
            return SqlHelper.GetList<lsfVDingyue>("select d.*,t1.cxljdzj_name as cxljdzj_type1Name,t2.cxljdzj_name as cxljdzj_type2Name,a.cxljdzj_name as cxljdzj_shiName from jdzj_dingyue d "
                + "left join jdzj_jobtype t1 on t1.cxljdzj_id=d.cxljdzj_type1 left join jdzj_jobtype t2 on t2.cxljdzj_id=d.cxljdzj_type2 left join jdzj_area a on a.cxljdzj_id=d.cxljdzj_shi "
                + "where d.cxljdzj_uid=@uid order by d.cxljdzj_id desc", new { item.uid });
        }
    }
}
