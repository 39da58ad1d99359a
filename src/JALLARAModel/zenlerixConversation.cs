/*
 * Property bag with no logic. Besides the stored ids it carries viewer-relative fields, so the
 * same conversation is filled differently for each side. buheshi, dislike and istop are plain
 * ints, and nothing here restricts their values.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 会话：uid 求职者，cuid 企业；tuid、name、photo 为对方，weidu 为我的未读数
    /// </summary>
    public class zenlerixConversation
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public string addtime { get; set; }
        public string lastdate { get; set; }
        public string lastcontent { get; set; }
        public int buheshi { get; set; }
        public int dislike { get; set; }
        public int tuid { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public int weidu { get; set; }
        public int istop { get; set; }
    }
}
