/*
 * Carries sender and receiver ids, type fields, text content, a date string, and index, look and
 * isHuiHua ints. relid and relId are two distinct properties. Nothing here copies one into the
 * other, so each must be set on its own.
 */
namespace JDZJModel
{
    /// <summary>
    /// 消息通知（relid 与 relId 同为关联职位）
    /// </summary>
    public class lsfNotice
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int lx { get; set; }
        public int type { get; set; }
        public int otherid { get; set; }
        public int relid { get; set; }
        /// <summary>
        /// relId is independent of relid. Assigning one leaves the other at 0.
        /// </summary>
        public int relId { get; set; }
        public int resid { get; set; }
        public int ncID { get; set; }
        public string content { get; set; }
        public string date { get; set; }
        public int index { get; set; }
        public int look { get; set; }
        public int isHuiHua { get; set; }
    }
}
