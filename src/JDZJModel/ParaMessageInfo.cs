/*
 * Holds uid, mid, content, and page with pagesize, all in one shape.
 */
namespace JDZJModel
{
    /// <summary>
    /// 留言参数（ParaEncrypt 解密后的 JSON）
    /// </summary>
    public class ParaMessageInfo
    {
        public int uid { get; set; }
        public int mid { get; set; }
        public string content { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
