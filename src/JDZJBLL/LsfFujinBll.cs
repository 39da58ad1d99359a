/*
 * Lists other users with the same gaoxiaoid from jdzj_userbasicinfo, nearest to the given lng and
 * lat first, together with a total count. The gaoxiaoid comes from the request or from the
 * caller's own profile.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 附近的校友
    /// </summary>
    public class LsfFujinBll
    {
        /// <summary>
        /// 同校校友分页（gaoxiaoid，为 0 时取 uid 的高校；不含 uid 本人），离 lng、lat 近的在前，没有坐标的在后
        /// </summary>
        public Dictionary<string, object> GetXiaoyouListByPage(FujinParas item)
        {
            // Uses gaoxiaoid when it is positive, otherwise GetUserGaoxiaoID for uid. A null item
            // gives 0, which leads to the 30001 reply.
            int gxid = item == null ? 0 : item.gaoxiaoid > 0 ? item.gaoxiaoid : new LsfUserBasicInfoBll().GetUserGaoxiaoID(item.uid);
            if (gxid <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            int p, size;
            // YbhUserBll.Paging normalizes page and pagesize before the offset is computed.
            YbhUserBll.Paging(item.page, item.pagesize, out p, out size);
            var args = new { gxid, item.uid, item.lng, item.lat, skip = (p - 1) * size, size };
            const string where = " from jdzj_userbasicinfo b left join jdzj_gaoxiao g on g.cxljdzj_id=b.cxljdzj_gaoxiaoid where b.cxljdzj_gaoxiaoid=@gxid and b.cxljdzj_uid<>@uid";
            // Sorting on lng='' puts rows without a longitude last, because false sorts before
            // true. The remaining rows are ranked by squared coordinate difference from @lng,@lat,
            // with uid as the tie-breaker; for example, a row at (1,1) seen from (0,0) scores 2.
            var list = SqlHelper.GetList<lsfUserBasicInfo>("select b.cxljdzj_uid, b.cxljdzj_name, b.cxljdzj_photo, b.cxljdzj_sex, b.cxljdzj_gaoxiaoid, g.cxljdzj_name as cxljdzj_gaoxiaoName, b.cxljdzj_proId, b.cxljdzj_graduationTime, b.cxljdzj_lng, b.cxljdzj_lat"
                + where + " order by b.cxljdzj_lng='', pow(cast(b.cxljdzj_lng as double)-@lng,2)+pow(cast(b.cxljdzj_lat as double)-@lat,2), b.cxljdzj_uid limit @skip,@size", args);
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            // The count reuses the same where fragment and args, so it covers every matching user,
            // not just this page.
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "count", SqlHelper.ScalarInt("select count(*)" + where, args) }, { "dataList", list } };
        }
    }
}
