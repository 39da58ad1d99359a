/*
 * Returns discount rows as a list. dataList stays null until assigned, so check it before
 * iterating.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶折扣返回结果
    /// </summary>
    public class ReleaseJobTopZhekouResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<lsfReleaseJobTopZhekou> dataList { get; set; }
    }
}
