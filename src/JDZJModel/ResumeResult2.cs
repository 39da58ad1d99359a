/*
 * Stands apart from Result and holds a resume list. Unlike ResumeResult, it carries rows rather
 * than one detail object.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历列表返回结果
    /// </summary>
    public class ResumeResult2
    {
        public int status { get; set; }
        public string msg { get; set; }
        public System.Collections.Generic.List<lsfResume> dataList { get; set; }
    }
}
