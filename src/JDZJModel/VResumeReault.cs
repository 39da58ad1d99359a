/*
 * Has the same shape as ResumeResult: its own status and msg plus one resume view object.
 */
namespace JDZJModel
{
    /// <summary>
    /// 查看简历返回结果
    /// </summary>
    public class VResumeReault
    {
        public int status { get; set; }
        public string msg { get; set; }
        public lsfVResume data { get; set; }
    }
}
