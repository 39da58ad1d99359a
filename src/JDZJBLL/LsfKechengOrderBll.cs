/*
 * Serves course orders to clients that send their parameters as AES-encrypted JSON in
 * ParaEncrypt.data, which is decrypted into an lsfKechengOrder before any query. The two paged
 * lists share one private helper and differ only in their WHERE clause. The other methods read a
 * paid order, cancel an unpaid one, pick recent commission orders for a notice feed, and build
 * share text for a group-buy order. Status 10001 means success, 30001 means bad or missing
 * parameters, and 30002 means no data or nothing changed.
 */
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 课程订单、佣金与拼单分享
    /// </summary>
    public class LsfKechengOrderBll
    {
        /// <summary>
        /// 佣金列表：加密参数 {uid,pageIndex,pageSize}，uid 推荐的已付订单
        /// </summary>
        public KechengOrderResult2 GetYongjinListByPage(ParaEncrypt item)
        {
            // Commission list: orders referred by the user (tjuid), limited to paid ones.
            return Page(item, "cxljdzj_tjuid=@uid and cxljdzj_ispay=1");
        }

        /// <summary>
        /// 课程订单列表：加密参数 {uid,pageIndex,pageSize}
        /// </summary>
        public KechengOrderResult2 GetKechengOrderListByPage(ParaEncrypt item)
        {
            return Page(item, "cxljdzj_uid=@uid");
        }

        private static KechengOrderResult2 Page(ParaEncrypt item, string where)
        {
            var para = item == null ? null : AESOperator.DecryptJson<lsfKechengOrder>(item.data);
            if (para == null || para.uid <= 0)
            {
                return new KechengOrderResult2 { status = 30001, msg = "参数有误" };
            }
            // Page and size fall back to 1 and 10 when zero or negative. Example: pageIndex 3 and
            // pageSize 20 give skip 40, which returns rows 41–60 in newest-first order.
            int pageIndex = para.pageIndex <= 0 ? 1 : para.pageIndex, pageSize = para.pageSize <= 0 ? 10 : para.pageSize;
            var args = new { para.uid, skip = (pageIndex - 1) * pageSize, size = pageSize };
            int count = SqlHelper.ScalarInt("select count(*) from jdzj_kechengorder where " + where, args);
            var list = SqlHelper.GetList<lsfKechengOrder>("select * from jdzj_kechengorder where " + where + " order by cxljdzj_id desc limit @skip,@size", args);
            // An empty page reports 30002 even when count is positive, for example when pageIndex
            // is past the last page.
            return list.Count == 0 ? new KechengOrderResult2 { status = 30002, msg = "返回数据为空" } : new KechengOrderResult2 { status = 10001, msg = "ok", dataList = list, count = count };
        }

        /// <summary>
        /// 用户已支付的课程订单：加密参数 {uid,kcid}
        /// </summary>
        public KechengOrderResult2 GetHasPayKechengOrderInfo(ParaEncrypt item)
        {
            var para = item == null ? null : AESOperator.DecryptJson<lsfKechengOrder>(item.data);
            if (para == null || para.uid <= 0 || para.kcid <= 0)
            {
                return new KechengOrderResult2 { status = 30001, msg = "参数有误" };
            }
            // If the user paid for the same course more than once, the newest paid order is
            // returned.
            var model = SqlHelper.GetModel<lsfKechengOrder>("select * from jdzj_kechengorder where cxljdzj_uid=@uid and cxljdzj_kcid=@kcid and cxljdzj_ispay=1 order by cxljdzj_id desc limit 1", new { para.uid, para.kcid });
            return model == null ? new KechengOrderResult2 { status = 30002, msg = "未购买该课程" } : new KechengOrderResult2 { status = 10001, msg = "ok", data = model };
        }

        /// <summary>
        /// 取消未支付的订单：加密参数 {uid,id}
        /// </summary>
        public Result CancelKechengOrder(ParaEncrypt item)
        {
            var para = item == null ? null : AESOperator.DecryptJson<lsfKechengOrder>(item.data);
            if (para == null || para.uid <= 0 || para.id <= 0)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Cancelling only moves an order from unpaid and open (state 0) to state 1. A paid,
            // already cancelled, foreign or missing order updates no row and gives 30002.
            int n = SqlHelper.Execute("update jdzj_kechengorder set cxljdzj_state=1 where cxljdzj_id=@id and cxljdzj_uid=@uid and cxljdzj_ispay=0 and cxljdzj_state=0", new { para.id, para.uid });
            return n > 0 ? new Result { status = 10001, msg = "取消成功" } : new Result { status = 30002, msg = "订单不存在或不能取消" };
        }

        /// <summary>
        /// 佣金通知：随机取最近的佣金订单（手机号中间打码）
        /// </summary>
        public RadomOrderInfoResult GetYongjinNoticeList()
        {
            // The inner query keeps the 50 newest paid orders with a commission, and the outer
            // query picks 10 of them at random, so each call can return a different set. The
            // mobile number keeps its first 3 and last 4 characters with **** between them.
            var list = SqlHelper.GetList<lsfKechengOrder>("select cxljdzj_id,cxljdzj_title,cxljdzj_yongjin,cxljdzj_addtime,concat(left(cxljdzj_mobile,3),'****',right(cxljdzj_mobile,4)) as cxljdzj_mobile from"
                + " (select * from jdzj_kechengorder where cxljdzj_ispay=1 and cxljdzj_yongjin>0 order by cxljdzj_id desc limit 50) t order by rand() limit 10");
            return list.Count == 0 ? new RadomOrderInfoResult { status = 30002, msg = "返回数据为空" } : new RadomOrderInfoResult { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 拼单分享内容：加密参数 {id}（订单 id），取订单的课程
        /// </summary>
        public ShareResult PindanFxInfo(ParaEncrypt item)
        {
            var para = item == null ? null : AESOperator.DecryptJson<lsfKechengOrder>(item.data);
            if (para == null || para.id <= 0)
            {
                return new ShareResult { status = 30001, msg = "参数有误" };
            }
            // The shared content describes the order's course, not the order itself. Title, intro
            // (read as content) and picture come from jdzj_kecheng joined through kcid.
            var kc = SqlHelper.GetModel<ShareResult>("select k.cxljdzj_title,k.cxljdzj_intro as cxljdzj_content,k.cxljdzj_pic from jdzj_kechengorder o join jdzj_kecheng k on k.cxljdzj_id=o.cxljdzj_kcid where o.cxljdzj_id=@id", new { para.id });
            if (kc == null)
            {
                return new ShareResult { status = 30002, msg = "返回数据为空" };
            }
            kc.status = 10001;
            kc.msg = "ok";
            // The prefix is added after loading, so a course titled "Excel 入门" is shared as
            // "一起拼单：Excel 入门".
            kc.title = "一起拼单：" + kc.title;
            return kc;
        }
    }
}
