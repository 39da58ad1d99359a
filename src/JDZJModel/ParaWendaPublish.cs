/*
 * Q&A publish input that carries keyword and paging fields alongside uid, wid, title and content.
 */
namespace JDZJModel
{
    /// <summary>
    /// 问答发布参数（wid 为所答问题 id）
    /// </summary>
    public class ParaWendaPublish
    {
        public int uid { get; set; }
        public int wid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
