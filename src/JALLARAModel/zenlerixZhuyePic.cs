/*
 * Id, uid and picture triple with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 主页图片
    /// </summary>
    public class zenlerixZhuyePic
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string pic { get; set; }
    }
}
