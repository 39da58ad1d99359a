/*
 * Creates orders that feature a user's own social post for a number of days, taking the price from
 * a days-to-price table. It also lists such orders by post or by user. AddShejiaoNewsOrder checks
 * ownership and price, inserts the order, then reads it back joined with the post title. Both list
 * methods go through the private Orders helper into LsfShejiaoNewsBll.Page, using the same join
 * and newest-first order. The Cols select prefix is shared by the single-row read and both paged
 * lists, so all three return the same shape.
 */
using System;
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 社交动态加精订单：下单（按天数取价，未支付）与订单列表；支付走计费替身，订单保持未支付
    /// </summary>
    public class LsfShejiaoNewsOrderBll
    {
        /// <summary>
        /// Select prefix shared by every order query here; the o and n aliases it uses must match
        /// the join each caller appends, or the title column will not resolve.
        /// </summary>
        private const string Cols = "select o.*, n.cxljdzj_title";

        /// <summary>
        /// 为自己的动态 nid 下加精 days 天的订单
        /// </summary>
        public Dictionary<string, object> AddShejiaoNewsOrder(lsfShejiaoNewsOrder item)
        {
            if (item == null || item.uid <= 0 || item.nid <= 0 || item.days <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Ownership check: it counts posts with this id whose owner is the requesting uid, so
            // another user's existing post is reported the same as a missing one.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_shejiaonews where cxljdzj_id=@nid and cxljdzj_uid=@uid", item) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "动态不存在");
            }
            // The price comes only from the row for exactly this many days; if only 3 and 30
            // exist, a request for 7 gets null and the order is rejected.
            var money = SqlHelper.Scalar("select cxljdzj_money from jdzj_jiajingprice where cxljdzj_days=@days", item);
            if (money == null)
            {
                return LsfUserBasicInfoBll.Ret(30003, "没有该加精天数");
            }
            // The order number is JJ, then the 14-digit local timestamp, then a random 4-digit
            // suffix from 1000 to 9998, giving 20 characters in all.
            var orderno = "JJ" + DateTime.Now.ToString("yyyyMMddHHmmss") + new Random().Next(1000, 9999);
            var id = SqlHelper.Insert("insert into jdzj_shejiaonewsorder (cxljdzj_orderno,cxljdzj_uid,cxljdzj_nid,cxljdzj_days,cxljdzj_money) values (@orderno,@uid,@nid,@days,@money)",
                new { orderno, item.uid, item.nid, item.days, money });
            // Reads the new row back by its id through the same join, so the caller gets the post
            // title alongside the stored order.
            return LsfUserBasicInfoBll.Ret(10001, "ok", "data", SqlHelper.GetModel<lsfShejiaoNewsOrder>(Cols + " from jdzj_shejiaonewsorder o left join jdzj_shejiaonews n on n.cxljdzj_id=o.cxljdzj_nid where o.cxljdzj_id=@id", new { id }));
        }

        /// <summary>
        /// The where argument must start with a space and use the o alias; results are paged newest
        /// order first by order id.
        /// </summary>
        private static Dictionary<string, object> Orders(string where, int page, int pagesize, Dictionary<string, object> args)
        {
            return LsfShejiaoNewsBll.Page<lsfShejiaoNewsOrder>(Cols, " from jdzj_shejiaonewsorder o left join jdzj_shejiaonews n on n.cxljdzj_id=o.cxljdzj_nid" + where, "o.cxljdzj_id desc", page, pagesize, args);
        }

        /// <summary>
        /// 某条动态（nid）的加精订单
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewOrderListByPage(lsfShejiaoNewsOrder item)
        {
            if (item == null || item.nid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return Orders(" where o.cxljdzj_nid=@nid", item.page, item.pagesize, new Dictionary<string, object> { { "nid", item.nid } });
        }

        /// <summary>
        /// 某用户（uid）的加精订单
        /// </summary>
        public Dictionary<string, object> GetShejiaoNewOrderListByPage2(ParaShejiaoNews item)
        {
            if (item == null || item.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return Orders(" where o.cxljdzj_uid=@uid", item.page, item.pagesize, new Dictionary<string, object> { { "uid", item.uid } });
        }
    }
}
