/*
 * Returns jdzj_banji rows filtered by zyid, by gxid, or by both, wrapped in a BanjiResult.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 班级
    /// </summary>
    public class LsfBanjiBll
    {
        /// <summary>
        /// 某专业（zyid）或某高校（gxid）的班级
        /// </summary>
        public BanjiResult GetList(lsfBanji item)
        {
            // At least one id must be positive. A zero id becomes a wildcard through the @x=0 test
            // in the query, so two positive ids are combined with AND.
            if (item == null || (item.zyid <= 0 && item.gxid <= 0))
            {
                return new BanjiResult { status = 30001, msg = "参数有误" };
            }
            var list = SqlHelper.GetList<lsfBanji>("select * from jdzj_banji where (@zyid=0 or cxljdzj_zyid=@zyid) and (@gxid=0 or cxljdzj_gxid=@gxid) order by cxljdzj_id", new { item.zyid, item.gxid });
            return list.Count == 0 ? new BanjiResult { status = 30002, msg = "返回数据为空" } : new BanjiResult { status = 10001, msg = "ok", dataList = list };
        }
    }
}
