/*
 * Returns every company-nature entry from jdzj_companyporperty as a plain list in ascending id
 * order, with no filtering or paging.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 公司性质业务
    /// </summary>
    public class ZenlerixCompanyPorpertyBll
    {
        /// <summary>
        /// 公司性质列表
        /// </summary>
        public List<zenlerixCompanyPorperty> GetList()
        {
            return SqlHelper.GetList<zenlerixCompanyPorperty>("select * from jdzj_companyporperty order by cxljdzj_id");
        }
    }
}
