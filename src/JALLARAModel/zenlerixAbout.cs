/*
 * One type covers several kinds of text entries, distinguished by the int type; EditTime is a
 * string, so no date format is enforced here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 关于我们、注销说明、代理商、简历编辑时间
    /// </summary>
    public class zenlerixAbout
    {
        public int id { get; set; }
        public int type { get; set; }
        public string tel { get; set; }
        public string web { get; set; }
        public string Content { get; set; }
        public string dlsImg { get; set; }
        public string dlsUrl { get; set; }
        public string EditTime { get; set; }
    }
}
