/*
 * A subscription row that pairs each integer code (type1, type2, shi) with its display name, plus
 * keywords and addtime as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 订阅（带职位类别、城市名称）
    /// </summary>
    public class lsfVDingyue
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int type1 { get; set; }
        public string type1Name { get; set; }
        public int type2 { get; set; }
        public string type2Name { get; set; }
        public int shi { get; set; }
        public string shiName { get; set; }
        /// <summary>
        /// keywords is a single string, so any separator inside it is up to the caller.
        /// </summary>
        public string keywords { get; set; }
        public string addtime { get; set; }
    }
}
