/*
 * Carries a numeric status, a message and a list of keyword-city rows. It declares these fields
 * itself rather than inheriting from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 关键词城市返回结果
    /// </summary>
    public class ReleaseJobTopInfoResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<lsfReleaseJobTopInfo> dataList { get; set; }
    }
}
