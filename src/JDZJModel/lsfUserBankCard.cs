/*
 * A bank card row that holds the holder name, bank name and card number as strings. pageIndex and
 * pageSize sit beside the row fields.
 */
namespace JDZJModel
{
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
}
