/*
 * Represents a company-defined label with an owner uid, a name and addtime stored as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 企业自定义职位福利标签
    /// </summary>
    public class lsfJobWelfare
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string name { get; set; }
        public string addtime { get; set; }
    }
}
