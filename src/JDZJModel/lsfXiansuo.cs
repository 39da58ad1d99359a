/*
 * A sales lead with contact name, mobile, company, content text, an integer ly, and addtime as a
 * string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 销售线索
    /// </summary>
    public class lsfXiansuo
    {
        public int id { get; set; }
        public string name { get; set; }
        public string mobile { get; set; }
        public string comname { get; set; }
        public string content { get; set; }
        public int ly { get; set; }
        public string addtime { get; set; }
    }
}
