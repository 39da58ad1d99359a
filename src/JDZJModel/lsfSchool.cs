/*
 * A course record in which pageIndex and pageSize sit next to the row fields in one mutable type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 学历课程
    /// </summary>
    public class lsfSchool
    {
        public int id { get; set; }
        public string title { get; set; }
        public string schoolname { get; set; }
        public int cengci { get; set; }
        public string pic { get; set; }
        public string intro { get; set; }
        public string content { get; set; }
        /// <summary>
        /// This is decimal, so sums of prices keep exact cents.
        /// </summary>
        public decimal price { get; set; }
        /// <summary>
        /// addtime is text, not a DateTime, so its format is whatever the caller stores.
        /// </summary>
        public string addtime { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
