/*
 * Returns majors filtered by department, by university, or by both. At least one positive id is
 * required, and ZenlerixXuanjianghuiBll.Rows wraps the list.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 专业
    /// </summary>
    public class ZenlerixZhuanyeBll
    {
        /// <summary>
        /// 某院系（yxid）或某高校（gxid）的专业
        /// </summary>
        public Dictionary<string, object> GetZhuanyeList(zenlerixZhuanye item)
        {
            if (item == null || (item.yxid <= 0 && item.gxid <= 0))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // An id of 0 switches off its own filter, so yxid 5 with gxid 0 lists every major of
            // department 5.
            return ZenlerixXuanjianghuiBll.Rows(SqlHelper.GetList<zenlerixZhuanye>("select * from jdzj_zhuanye where (@yxid=0 or cxljdzj_yxid=@yxid) and (@gxid=0 or cxljdzj_gxid=@gxid) order by cxljdzj_id", new { item.yxid, item.gxid }));
        }
    }
}
