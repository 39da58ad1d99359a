/*
 * Carries a single campus-experience entry and a list of them. An unset one stays null.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 简历校园经历返回结果
    /// </summary>
    public class ResumeSchoolResult : Result
    {
        public lsfResumeSchool data { get; set; }
        public List<lsfResumeSchool> dataList { get; set; }
    }
}
