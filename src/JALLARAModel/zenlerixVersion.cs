/*
 * Three strings, with version kept as text rather than as a comparable number.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 版本信息
    /// </summary>
    public class zenlerixVersion
    {
        public string version { get; set; }
        public string url { get; set; }
        public string msg { get; set; }
    }
}
