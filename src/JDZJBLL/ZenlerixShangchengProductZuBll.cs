/*
 * Queries mall product groups in jdzj_shangchengproductzu: a paged list under a parent, a slim
 * list for dropdowns and the list of special-offer groups, each wrapped by
 * ShangchengEnvelope.List. A productcatid of 0 turns off the type filter in both queries that take
 * it.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城产品组
    /// </summary>
    public class ZenlerixShangchengProductZuBll
    {
        /// <summary>
        /// 产品组分页列表：pid 下的子级（0 为父级），productcatid 大于 0 时限定产品类型
        /// </summary>
        public object GetShangchengProductZuListByPage(zenlerixShangchengProductZu item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Page 2 with size 10 gives skip 10; zero or negative values fall back to 1 and 10.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.pid, item.productcatid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            // The count and the page query share this clause, so the total always matches the
            // filter.
            const string from = " from jdzj_shangchengproductzu where cxljdzj_pid=@pid and (@productcatid=0 or cxljdzj_productcatid=@productcatid)";
            int count = SqlHelper.ScalarInt("select count(*)" + from, args);
            return ShangchengEnvelope.List(SqlHelper.GetList<zenlerixShangchengProductZu>("select *" + from + " order by cxljdzj_sort,cxljdzj_id limit @skip,@size", args), count);
        }

        /// <summary>
        /// 下拉选项：pid 的下一级产品组
        /// </summary>
        public object GetproductZuSelect(zenlerixShangchengProductZu item)
        {
            if (item == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only id, pid and name are selected, so the other fields of the returned items stay
            // at their defaults.
            var list = SqlHelper.GetList<zenlerixShangchengProductZu>("select cxljdzj_id,cxljdzj_pid,cxljdzj_name from jdzj_shangchengproductzu where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id", new { item.pid });
            return ShangchengEnvelope.List(list, list.Count);
        }

        /// <summary>
        /// 特惠产品组（productcatid 大于 0 时限定产品类型）
        /// </summary>
        public object GettjproductZuList(zenlerixShangchengProductZu item)
        {
            // A null item lists special offers of every type.
            int productcatid = item == null ? 0 : item.productcatid;
            var list = SqlHelper.GetList<zenlerixShangchengProductZu>("select * from jdzj_shangchengproductzu where cxljdzj_istj=1 and (@productcatid=0 or cxljdzj_productcatid=@productcatid) order by cxljdzj_sort,cxljdzj_id", new { productcatid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }
}
