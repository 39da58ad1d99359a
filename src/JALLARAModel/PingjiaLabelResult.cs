/*
 * Own status and msg instead of Result, so no token; dataList holds zenlerixPingjiaLabel entries.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 评价标签返回结果
    /// </summary>
    public class PingjiaLabelResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<zenlerixPingjiaLabel> dataList { get; set; }
    }
}
