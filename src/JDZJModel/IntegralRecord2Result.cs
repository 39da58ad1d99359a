/*
 * Points record response with its own status and msg, plus an integral figure and the record rows.
 */
namespace JDZJModel
{
    /// <summary>
    /// 积分记录返回结果
    /// </summary>
    public class IntegralRecord2Result
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int integral { get; set; }
        public System.Collections.Generic.List<lsfIntegralRecord2> dataList { get; set; }
    }
}
