/*
 * Top position response holding status, msg and lsfReleaseJobTopFee rows without deriving from
 * Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 置顶位置列表返回结果
    /// </summary>
    public class ReleaseJobTopFeeResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<lsfReleaseJobTopFee> dataList { get; set; }
    }
}
