/*
 * Lists universities flagged istop, ordered by sort and then id. For each one, a subquery counts
 * linked news rows (by gxid) with type 5 and state 1 and exposes the result as xiaozhaoCount. An
 * empty list gives status 30002.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 部院合 Top 校招：重点高校及其校招数
    /// </summary>
    public class LsfNewTypeGaoxiaozhaopinBll
    {
        /// <summary>
        /// 重点高校（istop）列表，带在该校举办的已通过校招数
        /// </summary>
        public GaoxiaoResult GetNewTypeGaoxiaozhaopinList()
        {
            var list = SqlHelper.GetList<lsfGaoxiao>("select g.*, (select count(*) from jdzj_news n where n.cxljdzj_gxid=g.cxljdzj_id and n.cxljdzj_lx=5 and n.cxljdzj_state=1) as cxljdzj_xiaozhaoCount"
                + " from jdzj_gaoxiao g where g.cxljdzj_istop=1 order by g.cxljdzj_sort, g.cxljdzj_id");
            return list.Count == 0 ? new GaoxiaoResult { status = 30002, msg = "返回数据为空" } : new GaoxiaoResult { status = 10001, msg = "ok", dataList = list };
        }
    }
}
