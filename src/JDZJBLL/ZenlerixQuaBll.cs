/*
 * Returns every row of jdzj_qua through SqlHelper, ordered by id, with no filter or paging.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 证书业务
    /// </summary>
    public class ZenlerixQuaBll
    {
        /// <summary>
        /// 证书列表
        /// </summary>
        public List<zenlerixQua> GetList()
        {
            return SqlHelper.GetList<zenlerixQua>("select * from jdzj_qua order by cxljdzj_id");
        }
    }
}
