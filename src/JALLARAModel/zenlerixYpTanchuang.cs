/*
 * Property bag for one popup tied to ypid, with title, picture and url strings and no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 站点首页弹窗
    /// </summary>
    public class zenlerixYpTanchuang
    {
        public int id { get; set; }
        public int ypid { get; set; }
        public string title { get; set; }
        public string pic { get; set; }
        public string url { get; set; }
    }
}
