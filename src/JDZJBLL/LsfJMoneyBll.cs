/*
 * Lists the recharge amount options in ascending order of amount, with no filtering or paging.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 充值金额选项
    /// </summary>
    public class LsfJMoneyBll
    {
        /// <summary>
        /// 充值金额列表
        /// </summary>
        public List<lsfJMoney> GetList()
        {
            return SqlHelper.GetList<lsfJMoney>("select * from jdzj_jmoney order by cxljdzj_money");
        }
    }
}
