/*
 * Returns every company-size option from jdzj_comsize, ordered by id, with no filtering or paging.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 公司规模业务
    /// </summary>
    public class ZenlerixComSizeBll
    {
        /// <summary>
        /// 公司规模列表
        /// </summary>
        public List<zenlerixComSize> GetList()
        {
            return SqlHelper.GetList<zenlerixComSize>("select * from jdzj_comsize order by cxljdzj_id");
        }
    }
}
