/*
 * Returns the departments of one university. A null item or a gxid of 0 or less is rejected before
 * any query runs. Rows come back in id order, and ZenlerixXuanjianghuiBll.Rows wraps the list.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 院系
    /// </summary>
    public class ZenlerixYuanxiBll
    {
        /// <summary>
        /// 某高校（gxid）的院系
        /// </summary>
        public Dictionary<string, object> GetYuanxiList(zenlerixYuanxi item)
        {
            if (item == null || item.gxid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return ZenlerixXuanjianghuiBll.Rows(SqlHelper.GetList<zenlerixYuanxi>("select * from jdzj_yuanxi where cxljdzj_gxid=@gxid order by cxljdzj_id", new { item.gxid }));
        }
    }
}
