/*
 * Row that also carries page and pagesize, letting one instance double as a paged query; addtime
 * is a plain string.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 求职反馈邮件
    /// </summary>
    public class zenlerixCompanyEmail
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string email { get; set; }
        public string title { get; set; }
        public string content { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
