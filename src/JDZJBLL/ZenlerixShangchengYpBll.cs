/*
 * Lists the product groups on sale for one site ypid, page by page, joining each jdzj_shangchengyp
 * row with its product group to fetch the name, picture and price.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 站点商城产品
    /// </summary>
    public class ZenlerixShangchengYpBll
    {
        /// <summary>
        /// 站点 ypid 上架的产品组分页列表
        /// </summary>
        public object GetShangchengYpListByPage(zenlerixShangchengYp item)
        {
            // A ypid of 0 or less is refused with 30001.
            if (item == null || item.ypid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            // Defaults to page 1 of size 10; the total is counted on jdzj_shangchengyp alone,
            // without the join.
            var args = new { item.ypid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_shangchengyp where cxljdzj_ypid=@ypid", args);
            var list = SqlHelper.GetList<zenlerixShangchengYp>("select y.cxljdzj_id,y.cxljdzj_ypid,y.cxljdzj_zuid,z.cxljdzj_name,z.cxljdzj_pic,z.cxljdzj_price from jdzj_shangchengyp y join jdzj_shangchengproductzu z on z.cxljdzj_id=y.cxljdzj_zuid"
                + " where y.cxljdzj_ypid=@ypid order by y.cxljdzj_sort,y.cxljdzj_id limit @skip,@size", args);
            return ShangchengEnvelope.List(list, count);
        }
    }
}
