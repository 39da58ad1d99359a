/*
 * Represents a consumption row. num is a signed int, and des and addtime are free strings.
 */
namespace JDZJModel
{
    /// <summary>
    /// 点数消耗记录
    /// </summary>
    public class lsfDouXiaohao
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int num { get; set; }
        public string des { get; set; }
        public string addtime { get; set; }
    }
}
