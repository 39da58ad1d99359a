/*
 * Saves a company's rating of one of its resume download orders and lists the labels offered for
 * ratings; both methods read from an encrypted request wrapper or return list results.
 */
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 企业对简历订单（下载简历记录）的评价
    /// </summary>
    public class ZenlerixOrderPingjiaBll
    {
        /// <summary>
        /// 评价本企业的简历订单（每单一次，1～5 分）；msg 为新 id
        /// </summary>
        public Result AddOrderPingjia(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<zenlerixOrderPingjia>(item.data);
            // A null wrapper or failed decrypt gives null p and is rejected, as is a score outside
            // 1–5.
            if (p == null || p.uid <= 0 || p.orderid <= 0 || p.score < 1 || p.score > 5)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // The order must exist in the download table and belong to this uid.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_downloadresume where cxljdzj_id=@orderid and cxljdzj_uid=@uid", new { p.orderid, p.uid }) <= 0)
            {
                return new Result { status = 30002, msg = "订单不存在" };
            }
            // One rating per order, counted across all users.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_orderpingjia where cxljdzj_orderid=@orderid", new { p.orderid }) > 0)
            {
                return new Result { status = 30003, msg = "已评价过该订单" };
            }
            // Missing labels or content are stored as empty strings rather than null.
            int id = SqlHelper.Insert("insert into jdzj_orderpingjia (cxljdzj_uid,cxljdzj_orderid,cxljdzj_score,cxljdzj_labels,cxljdzj_content) values (@uid,@orderid,@score,@labels,@content)",
                new { p.uid, p.orderid, p.score, labels = p.labels ?? "", content = p.content ?? "" });
            // The new rating id is returned as a string in msg.
            return new Result { status = 10001, msg = id.ToString() };
        }

        /// <summary>
        /// 评价标签
        /// </summary>
        public PingjiaLabelResult GetLabelList(ParaEncrypt item)
        {
            // Labels are sorted by sort value and then by id; the request argument is not used.
            var list = SqlHelper.GetList<zenlerixPingjiaLabel>("select * from jdzj_pingjialabel order by cxljdzj_sort,cxljdzj_id");
            // An empty label table gives 30002 instead of an empty list.
            return list.Count == 0 ? new PingjiaLabelResult { status = 30002, msg = "未查到数据" } : new PingjiaLabelResult { status = 10001, msg = "ok", dataList = list };
        }
    }
}
