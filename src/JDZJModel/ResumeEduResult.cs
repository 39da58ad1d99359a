/*
 * Holds both a single education entry and a list of them, and each defaults to null.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 简历教育经历返回结果
    /// </summary>
    public class ResumeEduResult : Result
    {
        public lsfResumeEdu data { get; set; }
        public List<lsfResumeEdu> dataList { get; set; }
    }
}
