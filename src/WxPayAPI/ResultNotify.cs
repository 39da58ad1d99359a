/*
 * Handles a WeChat Pay result notification by reading the posted data through GetNotifyData,
 * asking WeChat again whether the transaction is paid, then decoding out_trade_no from hex into
 * three ';'-separated parts and passing the order id, transaction id and fee in yuan to
 * PayIsFunishV4. Each handled outcome is answered once through Reply as return_code/return_msg
 * XML, and processing stops at the first failure.
 */
using System;
using System.Web.UI;
using JDZJBLL;

namespace WxPayAPI
{
    /// <summary>
    /// 微信支付结果通知：验签、向微信查询订单确认已支付后，按订单号（十六进制的“类型;订单id;时间”）完成订单
    /// </summary>
    public class ResultNotify : Notify
    {
        public ResultNotify(Page page) : base(page)
        {
        }

        public override void ProcessNotify()
        {
            WxPayData notifyData;
            try
            {
                notifyData = GetNotifyData();
            }
            catch (WxPayException ex)
            {
                Reply("FAIL", ex.Message);
                return;
            }
            if (!notifyData.IsSet("transaction_id") || !notifyData.IsSet("out_trade_no"))
            {
                Reply("FAIL", "支付结果中微信订单号不存在");
                return;
            }
            string transaction_id = notifyData.GetValue("transaction_id").ToString();
            // The notification alone is not taken as proof of payment; the order is confirmed by a
            // separate query to WeChat first.
            if (!QueryOrder(transaction_id))
            {
                Reply("FAIL", "订单查询失败");
                return;
            }
            string[] parasarr = ZenlerixComm.Value.ByteToHexToString(notifyData.GetValue("out_trade_no").ToString()).Split(';');
            // total_fee is in fen, so 1990 becomes 19.90; a missing or non-integer value gives 0.
            decimal fee = ZenlerixComm.dataConversion.FormateInt(notifyData.GetValue("total_fee"), 0) / 100m;
            // A bad hex string decodes to "", which splits into one part and fails the length
            // check; parasarr[1] must be all digits.
            if (parasarr.Length == 3 && ZenlerixComm.Value.ValueIsNumber(parasarr[1]) && new ZenlerixUserOrderBll().PayIsFunishV4(parasarr[1], transaction_id, fee.ToString(), 2))
            {
                Reply("SUCCESS", "OK");
            }
            else
            {
                Reply("FAIL", "订单处理失败");
            }
        }

        /// <summary>
        /// 向微信查询订单是否已支付
        /// </summary>
        private bool QueryOrder(string transaction_id)
        {
            WxPayData req = new WxPayData();
            req.SetValue("transaction_id", transaction_id);
            WxPayData res = WxPayApi.OrderQuery(req);
            return Convert.ToString(res.GetValue("return_code")) == "SUCCESS" && Convert.ToString(res.GetValue("result_code")) == "SUCCESS" && Convert.ToString(res.GetValue("trade_state")) == "SUCCESS";
        }

        private void Reply(string code, string msg)
        {
            WxPayData res = new WxPayData();
            res.SetValue("return_code", code);
            res.SetValue("return_msg", msg);
            page.Response.Write(res.ToXml());
        }
    }
}
