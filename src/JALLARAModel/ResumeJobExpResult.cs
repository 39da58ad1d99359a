/*
 * Adds one zenlerixResumeJobExp and a list of them to Result; there is no count.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 简历工作经历返回结果
    /// </summary>
    public class ResumeJobExpResult : Result
    {
        public zenlerixResumeJobExp data { get; set; }
        public List<zenlerixResumeJobExp> dataList { get; set; }
    }
}
