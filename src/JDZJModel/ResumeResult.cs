/*
 * Declares status and msg directly, plus one resume view object, outside the Result hierarchy.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历详情返回结果
    /// </summary>
    public class ResumeResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public lsfVResume data { get; set; }
    }
}
