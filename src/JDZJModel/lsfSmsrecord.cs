/*
 * One mutable type holds both the send-record fields (mobile, code, content) and the package
 * fields (count, price). Fields a row does not use stay 0 or null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 短信记录、短信套餐
    /// </summary>
    public class lsfSmsrecord
    {
        public int id { get; set; }
        public int count { get; set; }
        public int price { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string mobile { get; set; }
        public string code { get; set; }
        public string content { get; set; }
        public int type { get; set; }
    }
}
