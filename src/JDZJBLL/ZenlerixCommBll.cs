/*
 * Serves shared lookup lists: advertisements per app, integral-exchange gifts, banks and default
 * avatars. The seven advertisement methods differ only in the position code they pass to Adv.
 * Every list comes from a single-table query, and only the avatar method wraps its result in a
 * status dictionary.
 */
using System.Collections.Generic;
using JDZJDAL;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 公共业务：各应用广告、兑换礼品、银行、默认头像
    /// </summary>
    public class ZenlerixCommBll
    {
        /// <summary>
        /// 某应用（广告位 lx）的广告
        /// </summary>
        private static List<zenlerixAdv> Adv(int lx)
        {
            // Ads in one position are ordered by cxljdzj_sort, with id breaking ties.
            return SqlHelper.GetList<zenlerixAdv>("select * from jdzj_adv where cxljdzj_lx=@lx order by cxljdzj_sort,cxljdzj_id", new { lx });
        }

        /// <summary>职来职往广告</summary>
        public List<zenlerixAdv> GetAdvList() { return Adv(1); }

        /// <summary>企业版广告</summary>
        public List<zenlerixAdv> GetCompanyAdvList() { return Adv(2); }

        /// <summary>便宜聘广告</summary>
        public List<zenlerixAdv> GetByjAdvList() { return Adv(3); }

        /// <summary>校园聘广告</summary>
        public List<zenlerixAdv> GetXspAdvList() { return Adv(4); }

        /// <summary>校招帮Web端广告</summary>
        public List<zenlerixAdv> GetXspAdvListE() { return Adv(5); }

        /// <summary>校招帮APP端广告</summary>
        public List<zenlerixAdv> GetXspAdvListU() { return Adv(6); }

        /// <summary>校友会广告</summary>
        public List<zenlerixAdv> GetXyhAdvList() { return Adv(7); }

        /// <summary>
        /// 积分兑换礼品（按所需积分）
        /// </summary>
        public List<zenlerixIntegralQuanyi> GetIntegralQuanyiList()
        {
            // Gifts are ordered from the lowest required integral upward, with id breaking ties.
            return SqlHelper.GetList<zenlerixIntegralQuanyi>("select * from jdzj_integralquanyi order by cxljdzj_integral,cxljdzj_id");
        }

        /// <summary>
        /// 银行列表
        /// </summary>
        public List<zenlerixBank> GetBankList()
        {
            return SqlHelper.GetList<zenlerixBank>("select * from jdzj_bank order by cxljdzj_id");
        }

        /// <summary>
        /// 默认头像列表：sex 大于 0 时只取该性别
        /// </summary>
        public Dictionary<string, object> GetMorenTouxiangList(zenlerixTouxiang item)
        {
            // A null item or sex 0 selects avatars of every sex. Sex 2, for example, returns only
            // rows with cxljdzj_sex=2.
            var list = SqlHelper.GetList<zenlerixTouxiang>("select * from jdzj_touxiang where (@sex=0 or cxljdzj_sex=@sex) order by cxljdzj_id", new { sex = item == null ? 0 : item.sex });
            if (list.Count <= 0)
            {
                // No avatars gives status 30001 here, where the other list methods use 30002.
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
