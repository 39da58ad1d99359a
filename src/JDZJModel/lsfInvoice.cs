/*
 * Stores an invoice whose money is a decimal. orderIds is one string that consumers must split
 * themselves, because this class holds no parsed list. The paging fields use the names pageIndex
 * and pageSize, and addtime stays text.
 */
namespace JDZJModel
{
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
}
