/*
 * Returns every row of jdzj_trade ordered by id, with no filtering or paging.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 行业业务
    /// </summary>
    public class LsfTradeBll
    {
        /// <summary>
        /// 行业列表
        /// </summary>
        public List<lsfTrade> GetList()
        {
            return SqlHelper.GetList<lsfTrade>("select * from jdzj_trade order by cxljdzj_id");
        }
    }
}
