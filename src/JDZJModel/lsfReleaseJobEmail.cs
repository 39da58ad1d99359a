/*
 * Represents an email row with an owner uid and addtime kept as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 接收置顶职位通知的邮箱
    /// </summary>
    public class lsfReleaseJobEmail
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string email { get; set; }
        public string addtime { get; set; }
    }
}
