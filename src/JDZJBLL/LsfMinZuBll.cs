/*
 * Returns every row of jdzj_minzu in id order, with no filter or paging, for use as a selection
 * list.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 民族业务
    /// </summary>
    public class LsfMinZuBll
    {
        /// <summary>
        /// 民族列表
        /// </summary>
        public List<lsfMinZu> GetList()
        {
            return SqlHelper.GetList<lsfMinZu>("select * from jdzj_minzu order by cxljdzj_id");
        }
    }
}
