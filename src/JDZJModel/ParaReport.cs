/*
 * Complaint input that also carries the content text and a tel contact string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 投诉建议参数（lx：类型；objId：被投诉对象）
    /// </summary>
    public class ParaReport
    {
        public int lx { get; set; }
        public int objId { get; set; }
        public string content { get; set; }
        public string tel { get; set; }
    }
}
