/*
 * Property bag for one menu item; sort is a plain int and no ordering is applied here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 直播菜单
    /// </summary>
    public class zenlerixZhiboMenu
    {
        public int id { get; set; }
        public string name { get; set; }
        public string url { get; set; }
        public int sort { get; set; }
    }
}
