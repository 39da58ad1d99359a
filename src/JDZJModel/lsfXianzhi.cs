/*
 * A block entry that links a uid to a company cid, with the company name copied in as text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 屏蔽企业
    /// </summary>
    public class lsfXianzhi
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cid { get; set; }
        public string comName { get; set; }
        public string addtime { get; set; }
    }
}
