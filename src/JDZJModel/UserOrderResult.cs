using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 订单返回结果：okey 微信 App 支付数据（xml），okey2 支付宝 App 支付字符串，map 微信公众号待支付数据（json）
    /// </summary>
    public class UserOrderResult : Result
    {
        public int orderId { get; set; }
        public string orderCode { get; set; }
        public decimal orderPrice { get; set; }
        public string orderProductName { get; set; }
        public string okey { get; set; }
        public string okey2 { get; set; }
        public string map { get; set; }
        public int count { get; set; }
        public lsfUserOrder data { get; set; }
        public List<lsfUserOrder> dataList { get; set; }
    }

    /// <summary>
    /// 简历置顶订单参数
    /// </summary>
    public class lsfResumeTop
    {
        public int uid { get; set; }
        public int resid { get; set; }
        public int days { get; set; }
        public int wstype { get; set; }
    }

    /// <summary>
    /// 积分充值项（lx：0 普通版，1 涉教版）
    /// </summary>
    public class lsfIntegralRechargeItem
    {
        public int id { get; set; }
        public decimal money { get; set; }
        public int integral { get; set; }
        public int give { get; set; }
        public int lx { get; set; }
    }

    /// <summary>
    /// 积分充值项返回结果
    /// </summary>
    public class IntegralRechargeItemResult : Result
    {
        public List<lsfIntegralRechargeItem> dataList { get; set; }
    }

    /// <summary>
    /// 充值金额项
    /// </summary>
    public class lsfJMoney
    {
        public int id { get; set; }
        public decimal money { get; set; }
        public string title { get; set; }
    }

    /// <summary>
    /// 充值金额返回结果
    /// </summary>
    public class JMoneyResult : Result
    {
        public List<lsfJMoney> dataList { get; set; }
    }

    /// <summary>
    /// 发票（status：0 申请中 1 已开具 2 被驳回；orderIds 为所开订单 id，逗号分隔）
    /// </summary>
    public class lsfInvoice
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string orderIds { get; set; }
        public string title { get; set; }
        public string taxNum { get; set; }
        public decimal money { get; set; }
        public string email { get; set; }
        public string address { get; set; }
        public int status { get; set; }
        public string remark { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 发票返回结果
    /// </summary>
    public class InvoiceResult : Result
    {
        public int count { get; set; }
        public lsfInvoice data { get; set; }
        public List<lsfInvoice> dataList { get; set; }
    }

    /// <summary>
    /// 猎头提现（money 元；state：0 申请中 1 已打款 2 驳回）
    /// </summary>
    public class lsfUserTixian
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cardId { get; set; }
        public decimal money { get; set; }
        public int state { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// 用户银行卡
    /// </summary>
    public class lsfUserBankCard
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string bankName { get; set; }
        public string cardNum { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }

    /// <summary>
    /// RPO 服务费账单统计参数（year 为空取今年）
    /// </summary>
    public class lsfUserBill
    {
        public int uid { get; set; }
        public int year { get; set; }
    }
}
