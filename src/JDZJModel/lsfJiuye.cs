/*
 * Represents an employment row in which salary and jydate are strings, so values keep whatever
 * text format is supplied.
 */
namespace JDZJModel
{
    /// <summary>
    /// 就业记录
    /// </summary>
    public class lsfJiuye
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string company { get; set; }
        public string job { get; set; }
        public string city { get; set; }
        public string salary { get; set; }
        public string jydate { get; set; }
        public string addtime { get; set; }
    }
}
