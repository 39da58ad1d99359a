/*
 * Represents a reply row linked to its message by mid. look is an int flag, and addtime is text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 留言回复明细
    /// </summary>
    public class lsfMessageInfo
    {
        public int id { get; set; }
        public int mid { get; set; }
        public int uid { get; set; }
        public string content { get; set; }
        public int look { get; set; }
        public string addtime { get; set; }
    }
}
