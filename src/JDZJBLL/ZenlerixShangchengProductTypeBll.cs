/*
 * Lists the product types under one parent, sorted by sort and then by id; a null item lists the
 * top level, pid 0.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城产品类型
    /// </summary>
    public class ZenlerixShangchengProductTypeBll
    {
        /// <summary>
        /// pid 下的产品类型
        /// </summary>
        public object GetTypeList(zenlerixShangchengProductType item)
        {
            int pid = item == null ? 0 : item.pid;
            var list = SqlHelper.GetList<zenlerixShangchengProductType>("select * from jdzj_shangchengproducttype where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id", new { pid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }
}
