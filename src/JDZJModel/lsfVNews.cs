/*
 * An article row with title, picture, content, author, source, an integer hit count, and addtime
 * kept as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职场头条（摘自资讯）
    /// </summary>
    public class lsfVNews
    {
        public int id { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string content { get; set; }
        public string author { get; set; }
        public string source { get; set; }
        public int hits { get; set; }
        public string addtime { get; set; }
    }
}
