/*
 * Is a bare id and name pair for selectable feedback text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 意见反馈文本
    /// </summary>
    public class lsfReportText
    {
        public int id { get; set; }
        public string name { get; set; }
    }
}
