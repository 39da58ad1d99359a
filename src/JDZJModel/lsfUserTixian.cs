/*
 * A withdrawal request linking a uid and a cardId to a decimal amount and an integer state.
 * pageIndex and pageSize are carried in the same type.
 */
namespace JDZJModel
{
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
}
