/*
 * Adds yxlKechengOrder as one item, a list and a count, plus a decimal jine and a payString
 * string.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 课程订单返回结果
    /// </summary>
    public class KechengOrderResult : Result
    {
        public yxlKechengOrder data { get; set; }
        public List<yxlKechengOrder> dataList { get; set; }
        public int count { get; set; }
        public decimal jine { get; set; }
        public string payString { get; set; }
    }
}
