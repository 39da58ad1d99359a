/*
 * Returns every specification row of one product group as a list envelope ordered by id; a null
 * item or a zuid of 0 or less is refused with 30001.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城产品规格
    /// </summary>
    public class ZenlerixShangchengProductBll
    {
        /// <summary>
        /// 产品组 zuid 的规格
        /// </summary>
        public object GetProAttribute(zenlerixShangchengProduct item)
        {
            if (item == null || item.zuid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixShangchengProduct>("select * from jdzj_shangchengproduct where cxljdzj_zuid=@zuid order by cxljdzj_id", new { item.zuid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }
}
