/*
 * Creates and reads shop orders for one user. Each lookup, list and update filters by the caller's
 * uid, and the price is set on the server from the product row. Results are plain dictionaries or
 * envelopes built by shared helpers.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城订单
    /// </summary>
    public class ZenlerixOrderlistBll
    {
        /// <summary>
        /// 下单：按规格 proid 的单价乘数量计价
        /// </summary>
        public object AddOrder(zenlerixOrderlist item)
        {
            // A phone number is required; name and address are optional.
            if (item == null || item.uid <= 0 || item.proid <= 0 || string.IsNullOrEmpty(item.tel))
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The product row is joined with its group so the stored name reads as group name, a
            // space, then product name.
            var pro = SqlHelper.GetModel<zenlerixShangchengProduct>("select p.*,concat(z.cxljdzj_name,' ',p.cxljdzj_name) as cxljdzj_name from jdzj_shangchengproduct p join jdzj_shangchengproductzu z on z.cxljdzj_id=p.cxljdzj_zuid where p.cxljdzj_id=@proid", new { item.proid });
            if (pro == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "产品不存在");
            }
            // A quantity of zero or less is treated as 1.
            int num = item.num <= 0 ? 1 : item.num;
            // The stored price is the total: unit price 50 and quantity 3 store 150. zuid comes
            // from the product, not from the request.
            item.id = SqlHelper.Insert("insert into jdzj_orderlist (cxljdzj_uid,cxljdzj_zuid,cxljdzj_proid,cxljdzj_proname,cxljdzj_num,cxljdzj_price,cxljdzj_name,cxljdzj_tel,cxljdzj_address) values (@uid,@zuid,@proid,@proname,@num,@price,@name,@tel,@address)",
                new { item.uid, pro.zuid, item.proid, proname = pro.name, num, price = pro.price * num, name = item.name ?? "", item.tel, address = item.address ?? "" });
            // The new order id is returned under the key "id".
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "下单成功" }, { "id", item.id } };
        }

        /// <summary>
        /// 用户的订单分页列表
        /// </summary>
        public object GetOrderListByPage(zenlerixOrderlist item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Non-positive paging values default to page 1 and size 10; skip=(page-1)*size.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.uid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_orderlist where cxljdzj_uid=@uid", args);
            // The total is counted before the page query so the envelope can carry both.
            return ShangchengEnvelope.List(SqlHelper.GetList<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", args), count);
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        public object GetOrderInfo(zenlerixOrderlist item)
        {
            // Lookup needs both id and uid, so another user's order reads as not found.
            var model = item == null || item.id <= 0 ? null : SqlHelper.GetModel<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid });
            return model == null ? LsfUserBasicInfoBll.Ret(30002, "未查到数据") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 订单改成可用
        /// </summary>
        public object UpdateOrderlist(zenlerixOrderlist item)
        {
            // Only the owner can change the order's state; state is set to 1.
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            int n = SqlHelper.Execute("update jdzj_orderlist set cxljdzj_state=1 where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid });
            // 30002 covers both a missing order and one that belongs to someone else.
            return n > 0 ? LsfUserBasicInfoBll.Ret(10001, "ok") : LsfUserBasicInfoBll.Ret(30002, "未查到数据");
        }
    }
}
