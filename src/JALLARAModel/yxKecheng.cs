/*
 * Course record with four decimal prices, price through price3; decimal keeps base-10 values
 * exact, so 0.1 + 0.2 is exactly 0.3.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 在线课程
    /// </summary>
    public class yxKecheng
    {
        public int id { get; set; }
        public int classid { get; set; }
        public int kctype { get; set; }
        public int jibie { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string intro { get; set; }
        public string content { get; set; }
        public decimal price { get; set; }
        public decimal price1 { get; set; }
        public decimal price2 { get; set; }
        public decimal price3 { get; set; }
        /// <summary>
        /// hits and kponline are ints, defaulting to 0 until set.
        /// </summary>
        public int hits { get; set; }
        public int kponline { get; set; }
        public string addtime { get; set; }
    }
}
