/*
 * Represents a course order whose price and yongjin are decimals. ispay and state are ints, and
 * tjuid is a separate user id. yongjin is stored, not derived from price here, and paging uses
 * pageIndex and pageSize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 课程订单（订单、佣金、拼单）
    /// </summary>
    public class lsfKechengOrder
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int kcid { get; set; }
        public string title { get; set; }
        public string username { get; set; }
        public string mobile { get; set; }
        public decimal price { get; set; }
        public int ispay { get; set; }
        public int state { get; set; }
        public int tjuid { get; set; }
        /// <summary>
        /// yongjin is assigned independently of price. Changing one does not update the other.
        /// </summary>
        public decimal yongjin { get; set; }
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
