/*
 * One type holds both questions and answers, plus listing extras: the author's name and photo and
 * the hits, zan, answers and questions counters.
 */
namespace JDZJModel
{
    /// <summary>
    /// 问题或回答（回答的 wid 为问题 id）；列表行含提问/回答者名称头像与统计
    /// </summary>
    public class ybhWenda
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int wid { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public int hits { get; set; }
        public int zan { get; set; }
        /// <summary>
        /// istop and isquick are independent int flags.
        /// </summary>
        public int istop { get; set; }
        public int isquick { get; set; }
        public int answers { get; set; }
        public int questions { get; set; }
        public string addtime { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
    }
}
