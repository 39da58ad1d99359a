/*
 * Base envelope; subclasses here add payload members such as data, dataList or count.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 通用返回结果
    /// </summary>
    public class Result
    {
        public int status { get; set; }
        public string msg { get; set; }
        public string token { get; set; }
    }
}
