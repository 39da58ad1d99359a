/*
 * Publish-news input: title, content, pic, author, source and city are strings, while only typeid
 * and bankuai are ints.
 */
namespace JDZJModel
{
    /// <summary>
    /// 发布资讯参数
    /// </summary>
    public class ParaNewsPublish
    {
        public string title { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        public int typeid { get; set; }
        public int bankuai { get; set; }
        public string author { get; set; }
        public string source { get; set; }
        public string city { get; set; }
    }
}
