/*
 * Returns all jdzj_gaoxiaolx rows ordered by cxljdzj_sort and then id, or a 30002 reply when the
 * table is empty.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 高校类型
    /// </summary>
    public class LsfGaoxiaoLxBll
    {
        /// <summary>
        /// 高校类型列表
        /// </summary>
        public Dictionary<string, object> GetList()
        {
            var list = SqlHelper.GetList<lsfGaoxiaoLx>("select * from jdzj_gaoxiaolx order by cxljdzj_sort, cxljdzj_id");
            if (list.Count == 0)
            {
                return new Dictionary<string, object> { { "status", 30002 }, { "msg", "返回数据为空" } };
            }
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list } };
        }
    }
}
