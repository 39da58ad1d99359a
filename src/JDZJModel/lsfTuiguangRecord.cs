/*
 * A promotion record linking a uid and a newsid to a keyword, with addtime kept as a string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 推广动态记录
    /// </summary>
    public class lsfTuiguangRecord
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int newsid { get; set; }
        public string keyword { get; set; }
        public string addtime { get; set; }
    }
}
