/*
 * Course order response adding one order, an order list and a count to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 课程订单返回结果
    /// </summary>
    public class KechengOrderResult2 : Result
    {
        public lsfKechengOrder data { get; set; }
        public List<lsfKechengOrder> dataList { get; set; }
        public int count { get; set; }
    }
}
