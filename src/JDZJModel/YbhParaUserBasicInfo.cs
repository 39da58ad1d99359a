/*
 * Holds only a search string and paging values. page and pageSize start at 0 and are not checked
 * here.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户搜索参数（keyword：昵称关键字）
    /// </summary>
    public class YbhParaUserBasicInfo
    {
        public string keyword { get; set; }
        public int page { get; set; }
        public int pageSize { get; set; }
    }
}
