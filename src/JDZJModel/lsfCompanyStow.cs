/*
 * Represents a followed-company row. It joins the follower and company ids with a display name, a
 * logo and a jobCount that is assigned rather than computed here. addtime is text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 关注的企业
    /// </summary>
    public class lsfCompanyStow
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public int comid { get; set; }
        public string name { get; set; }
        public string logo { get; set; }
        public int jobCount { get; set; }
        public string addtime { get; set; }
    }
}
