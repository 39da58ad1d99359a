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
                return ZenlerixXuanjianghuiBll.D(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixYuanxi>("select * from jdzj_yuanxi where cxljdzj_gxid=@gxid order by cxljdzj_id", new { item.gxid });
            if (list.Count == 0)
            {
                return ZenlerixXuanjianghuiBll.D(30002, "返回数据为空");
            }
            var d = ZenlerixXuanjianghuiBll.D(10001, "ok");
            d["dataList"] = list;
            return d;
        }
    }
}
