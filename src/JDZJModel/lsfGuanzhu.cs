/*
 * Defaults every id to 0, so an unset gzuid or glID reads as 0 rather than absent. name, photo and
 * addtime are strings, and page and pagesize let the same object carry list paging.
 */
namespace JDZJModel
{
    /// <summary>
    /// 关注（gzType 为 0 时关注用户 gzuid；大于 0 时关注招聘会 glID）及其列表参数
    /// </summary>
    public class lsfGuanzhu
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int gzuid { get; set; }
        public int gzType { get; set; }
        public int glID { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
