/*
 * Adds a single zenlerixVersion in data to Result.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 版本返回结果
    /// </summary>
    public class VersionResult : Result
    {
        public zenlerixVersion data { get; set; }
    }
}
