/*
 * Adds a single zenlerixResumeProj and a list to Result; no total count is carried.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 简历项目经验返回结果
    /// </summary>
    public class ResumeProjResult : Result
    {
        public zenlerixResumeProj data { get; set; }
        public List<zenlerixResumeProj> dataList { get; set; }
    }
}
