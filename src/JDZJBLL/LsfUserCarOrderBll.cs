/*
 * Pages car orders by service-station id or by personal uid. Both go through one shared helper
 * that differs only in the where clause. A station may change the deal state only on orders that
 * carry its own id.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 车辆办理订单
    /// </summary>
    public class LsfUserCarOrderBll
    {
        /// <summary>
        /// 服务站（uid 为服务站 id）的车单分页列表
        /// </summary>
        public UserCarOrderResult GetListByPage(lsfUserCarOrder item)
        {
            return Page(item, "cxljdzj_fwzid=@uid");
        }

        /// <summary>
        /// 个人的车单分页列表
        /// </summary>
        public UserCarOrderResult GetGrListByPage(lsfUserCarOrder item)
        {
            return Page(item, "cxljdzj_uid=@uid");
        }

        private static UserCarOrderResult Page(lsfUserCarOrder item, string where)
        {
            if (item == null || item.uid <= 0)
            {
                return new UserCarOrderResult { status = 30001, msg = "参数有误" };
            }
            // A pageIndex of 0 or less means page 1, and a pageSize of 0 or less means 10. For
            // example, pageIndex 3 with size 10 gives skip 20.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.uid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_usercarorder where " + where, args);
            var list = SqlHelper.GetList<lsfUserCarOrder>("select * from jdzj_usercarorder where " + where + " order by cxljdzj_id desc limit @skip,@size", args);
            // count is the total number of matching rows, whatever the page. An empty page returns
            // 30002 without a count, even when the page is simply past the last row.
            return list.Count == 0 ? new UserCarOrderResult { status = 30002, msg = "返回数据为空" } : new UserCarOrderResult { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 服务站更新车单处理状态
        /// </summary>
        public UserCarOrderResult SetDealState(lsfUserCarOrder item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return new UserCarOrderResult { status = 30001, msg = "参数有误" };
            }
            // Matching on cxljdzj_fwzid limits the update to the calling station's orders. A
            // result of 0 rows covers both an unknown id and another station's order.
            int n = SqlHelper.Execute("update jdzj_usercarorder set cxljdzj_dealstate=@dealstate where cxljdzj_id=@id and cxljdzj_fwzid=@uid", new { item.dealstate, item.id, item.uid });
            return n > 0 ? new UserCarOrderResult { status = 10001, msg = "ok" } : new UserCarOrderResult { status = 30002, msg = "未查到数据" };
        }
    }
}
