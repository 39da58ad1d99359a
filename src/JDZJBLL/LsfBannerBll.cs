using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.Banner
{
    /// <summary>
    /// 轮播图业务
    /// </summary>
    public class LsfBannerBll
    {
        /// <summary>
        /// 站点 ypid 某位置 lx 的轮播图，无数据时返回 null
        /// </summary>
        public List<lsfBanner> GetSelectList(int ypid, int lx)
        {
            var list = SqlHelper.GetList<lsfBanner>("select * from jdzj_banner where cxljdzj_ypid=@ypid and cxljdzj_lx=@lx order by cxljdzj_sort,cxljdzj_id", new { ypid, lx });
            return list.Count > 0 ? list : null;
        }
    }
}
