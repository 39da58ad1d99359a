/*
 * Returns one page of welfare options of a given type, wrapped in a status dictionary.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 福利业务
    /// </summary>
    public class LsfWelfareBll
    {
        /// <summary>
        /// 福利列表：按类型 lx 从 offset 起取 20 条
        /// </summary>
        public Dictionary<string, object> GetList(lsfWelfare item)
        {
            // A null item or a negative offset is rejected before any query runs.
            if (item == null || item.offset < 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "参数有误" } };
            }
            // MySQL "limit offset,20" skips offset rows. With offset 40 it returns rows 41 to 60.
            // Only id, name and lx are filled in.
            var list = SqlHelper.GetList<lsfWelfare>("select cxljdzj_id,cxljdzj_name,cxljdzj_lx from jdzj_welfare where cxljdzj_lx=@lx order by cxljdzj_id limit @offset,20", new { item.lx, item.offset });
            // An empty page gets the same 30001 status as bad input, with a different message.
            if (list.Count <= 0)
            {
                return new Dictionary<string, object> { { "status", 30001 }, { "msg", "未查到数据" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
