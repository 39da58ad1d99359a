using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 商城结果封装
    /// </summary>
    internal static class ShangchengEnvelope
    {
        public static Dictionary<string, object> Fail(int status, string msg)
        {
            return new Dictionary<string, object> { { "status", status }, { "msg", msg } };
        }

        public static Dictionary<string, object> List<T>(List<T> list, int count)
        {
            return list.Count == 0 ? Fail(30002, "返回数据为空") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "dataList", list }, { "count", count } };
        }
    }

    /// <summary>
    /// 商城产品组
    /// </summary>
    public class ZenlerixShangchengProductZuBll
    {
        /// <summary>
        /// 产品组分页列表：pid 下的子级（0 为父级），productcatid 大于 0 时限定产品类型
        /// </summary>
        public object GetShangchengProductZuListByPage(zenlerixShangchengProductZu item)
        {
            if (item == null)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.pid, item.productcatid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            const string where = " from jdzj_shangchengproductzu where cxljdzj_pid=@pid and (@productcatid=0 or cxljdzj_productcatid=@productcatid)";
            int count = SqlHelper.ScalarInt("select count(*)" + where, args);
            return ShangchengEnvelope.List(SqlHelper.GetList<zenlerixShangchengProductZu>("select *" + where + " order by cxljdzj_sort,cxljdzj_id limit @skip,@size", args), count);
        }

        /// <summary>
        /// 下拉选项：pid 的下一级产品组
        /// </summary>
        public object GetproductZuSelect(zenlerixShangchengProductZu item)
        {
            if (item == null)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixShangchengProductZu>("select cxljdzj_id,cxljdzj_pid,cxljdzj_name from jdzj_shangchengproductzu where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id", new { item.pid });
            return ShangchengEnvelope.List(list, list.Count);
        }

        /// <summary>
        /// 特惠产品组（productcatid 大于 0 时限定产品类型）
        /// </summary>
        public object GettjproductZuList(zenlerixShangchengProductZu item)
        {
            int productcatid = item == null ? 0 : item.productcatid;
            var list = SqlHelper.GetList<zenlerixShangchengProductZu>("select * from jdzj_shangchengproductzu where cxljdzj_istj=1 and (@productcatid=0 or cxljdzj_productcatid=@productcatid) order by cxljdzj_sort,cxljdzj_id", new { productcatid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }

    /// <summary>
    /// 商城产品规格
    /// </summary>
    public class ZenlerixShangchengProductBll
    {
        /// <summary>
        /// 产品组 zuid 的规格
        /// </summary>
        public object GetProAttribute(zenlerixShangchengProduct item)
        {
            if (item == null || item.zuid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var list = SqlHelper.GetList<zenlerixShangchengProduct>("select * from jdzj_shangchengproduct where cxljdzj_zuid=@zuid order by cxljdzj_id", new { item.zuid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }

    /// <summary>
    /// 商城产品类型
    /// </summary>
    public class ZenlerixShangchengProductTypeBll
    {
        /// <summary>
        /// pid 下的产品类型
        /// </summary>
        public object GetTypeList(zenlerixShangchengProductType item)
        {
            int pid = item == null ? 0 : item.pid;
            var list = SqlHelper.GetList<zenlerixShangchengProductType>("select * from jdzj_shangchengproducttype where cxljdzj_pid=@pid order by cxljdzj_sort,cxljdzj_id", new { pid });
            return ShangchengEnvelope.List(list, list.Count);
        }
    }

    /// <summary>
    /// 站点商城产品
    /// </summary>
    public class ZenlerixShangchengYpBll
    {
        /// <summary>
        /// 站点 ypid 上架的产品组分页列表
        /// </summary>
        public object GetShangchengYpListByPage(zenlerixShangchengYp item)
        {
            if (item == null || item.ypid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.ypid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_shangchengyp where cxljdzj_ypid=@ypid", args);
            var list = SqlHelper.GetList<zenlerixShangchengYp>("select y.cxljdzj_id,y.cxljdzj_ypid,y.cxljdzj_zuid,z.cxljdzj_name,z.cxljdzj_pic,z.cxljdzj_price from jdzj_shangchengyp y join jdzj_shangchengproductzu z on z.cxljdzj_id=y.cxljdzj_zuid"
                + " where y.cxljdzj_ypid=@ypid order by y.cxljdzj_sort,y.cxljdzj_id limit @skip,@size", args);
            return ShangchengEnvelope.List(list, count);
        }
    }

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
            if (item == null || item.uid <= 0 || item.proid <= 0 || string.IsNullOrEmpty(item.tel))
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var pro = SqlHelper.GetModel<zenlerixShangchengProduct>("select p.*,concat(z.cxljdzj_name,' ',p.cxljdzj_name) as cxljdzj_name from jdzj_shangchengproduct p join jdzj_shangchengproductzu z on z.cxljdzj_id=p.cxljdzj_zuid where p.cxljdzj_id=@proid", new { item.proid });
            if (pro == null)
            {
                return ShangchengEnvelope.Fail(30002, "产品不存在");
            }
            int num = item.num <= 0 ? 1 : item.num;
            item.id = SqlHelper.Insert("insert into jdzj_orderlist (cxljdzj_uid,cxljdzj_zuid,cxljdzj_proid,cxljdzj_proname,cxljdzj_num,cxljdzj_price,cxljdzj_name,cxljdzj_tel,cxljdzj_address) values (@uid,@zuid,@proid,@proname,@num,@price,@name,@tel,@address)",
                new { item.uid, pro.zuid, item.proid, proname = pro.name, num, price = pro.price * num, name = item.name ?? "", item.tel, address = item.address ?? "" });
            return new Dictionary<string, object> { { "status", 10001 }, { "msg", "下单成功" }, { "id", item.id } };
        }

        /// <summary>
        /// 用户的订单分页列表
        /// </summary>
        public object GetOrderListByPage(zenlerixOrderlist item)
        {
            if (item == null || item.uid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.uid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_orderlist where cxljdzj_uid=@uid", args);
            return ShangchengEnvelope.List(SqlHelper.GetList<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_uid=@uid order by cxljdzj_id desc limit @skip,@size", args), count);
        }

        /// <summary>
        /// 订单详情
        /// </summary>
        public object GetOrderInfo(zenlerixOrderlist item)
        {
            var model = item == null || item.id <= 0 ? null : SqlHelper.GetModel<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid });
            return model == null ? ShangchengEnvelope.Fail(30002, "未查到数据") : new Dictionary<string, object> { { "status", 10001 }, { "msg", "ok" }, { "data", model } };
        }

        /// <summary>
        /// 订单改成可用
        /// </summary>
        public object UpdateOrderlist(zenlerixOrderlist item)
        {
            if (item == null || item.id <= 0 || item.uid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            int n = SqlHelper.Execute("update jdzj_orderlist set cxljdzj_state=1 where cxljdzj_id=@id and cxljdzj_uid=@uid", new { item.id, item.uid });
            return n > 0 ? ShangchengEnvelope.Fail(10001, "ok") : ShangchengEnvelope.Fail(30002, "未查到数据");
        }
    }

    /// <summary>
    /// 商城产品评价
    /// </summary>
    public class ZenlerixShangchengProductScoreBll
    {
        /// <summary>
        /// 产品组 zuid 的评价分页列表
        /// </summary>
        public object GetShangchengScoreList(zenlerixShangchengProductScore item)
        {
            if (item == null || item.zuid <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.zuid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_shangchengproductscore where cxljdzj_zuid=@zuid", args);
            return ShangchengEnvelope.List(SqlHelper.GetList<zenlerixShangchengProductScore>("select * from jdzj_shangchengproductscore where cxljdzj_zuid=@zuid order by cxljdzj_id desc limit @skip,@size", args), count);
        }

        /// <summary>
        /// 评价订单：加密参数 {uid,orderid,score,content}，每单一次
        /// </summary>
        public object AddShangchengProductOrderPingjia(ParaEncrypt obj)
        {
            var para = obj == null ? null : ZenlerixComm.AESOperator.DecryptJson<zenlerixShangchengProductScore>(obj.data);
            if (para == null || para.uid <= 0 || para.orderid <= 0 || para.score <= 0)
            {
                return ShangchengEnvelope.Fail(30001, "参数有误");
            }
            var order = SqlHelper.GetModel<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_id=@orderid and cxljdzj_uid=@uid", new { para.orderid, para.uid });
            if (order == null)
            {
                return ShangchengEnvelope.Fail(30002, "订单不存在");
            }
            if (order.pingjia > 0)
            {
                return ShangchengEnvelope.Fail(30003, "订单已评价");
            }
            SqlHelper.Insert("insert into jdzj_shangchengproductscore (cxljdzj_uid,cxljdzj_orderid,cxljdzj_zuid,cxljdzj_score,cxljdzj_content) values (@uid,@orderid,@zuid,@score,@content)",
                new { para.uid, para.orderid, order.zuid, para.score, content = para.content ?? "" });
            SqlHelper.Execute("update jdzj_orderlist set cxljdzj_pingjia=1 where cxljdzj_id=@orderid", new { para.orderid });
            return ShangchengEnvelope.Fail(10001, "评价成功");
        }
    }
}
