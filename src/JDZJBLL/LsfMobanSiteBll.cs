/*
 * Looks up a template-site record by exact match on cxljdzj_user and returns the model that
 * GetModel yields, null when no row matches.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL.MobanSite
{
    /// <summary>
    /// 模板站点业务
    /// </summary>
    public class LsfMobanSiteBll
    {
        /// <summary>
        /// 用户的模板站点信息，无则返回 null
        /// </summary>
        public lsfMobanSite MobanSiteInfo(string user)
        {
            return SqlHelper.GetModel<lsfMobanSite>("select * from jdzj_mobansite where cxljdzj_user=@user", new { user });
        }
    }
}
