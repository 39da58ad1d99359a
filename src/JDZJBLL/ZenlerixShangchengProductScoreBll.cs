/*
 * Reads and writes mall product reviews: a paged list per product group, and one review per order
 * sent as an AES-encrypted payload. Adding a review reads the order, inserts the score row and
 * then flags the order, so the order flag is what blocks a second review.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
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
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Missing paging values fall back to page 1 of size 10; for example, page 3 with size
            // 20 gives skip 40.
            int pageIndex = item.pageIndex <= 0 ? 1 : item.pageIndex, pageSize = item.pageSize <= 0 ? 10 : item.pageSize;
            var args = new { item.zuid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            // The count covers all reviews of the group, not just this page, and serves as the
            // envelope's total.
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
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The order must belong to the decrypted uid, so a review can only be posted on the
            // user's own order.
            var order = SqlHelper.GetModel<zenlerixOrderlist>("select * from jdzj_orderlist where cxljdzj_id=@orderid and cxljdzj_uid=@uid", new { para.orderid, para.uid });
            if (order == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "订单不存在");
            }
            if (order.pingjia > 0)
            {
                return LsfUserBasicInfoBll.Ret(30003, "订单已评价");
            }
            // zuid comes from the order row, not from the payload; a null content is stored as an
            // empty string.
            SqlHelper.Insert("insert into jdzj_shangchengproductscore (cxljdzj_uid,cxljdzj_orderid,cxljdzj_zuid,cxljdzj_score,cxljdzj_content) values (@uid,@orderid,@zuid,@score,@content)",
                new { para.uid, para.orderid, order.zuid, para.score, content = para.content ?? "" });
            SqlHelper.Execute("update jdzj_orderlist set cxljdzj_pingjia=1 where cxljdzj_id=@orderid", new { para.orderid });
            return LsfUserBasicInfoBll.Ret(10001, "评价成功");
        }
    }
}
