/*
 * Extends Result with zenlerixResumeLan as data and dataList, without a count member.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 简历语言能力返回结果
    /// </summary>
    public class ResumeLanResult : Result
    {
        public zenlerixResumeLan data { get; set; }
        public List<zenlerixResumeLan> dataList { get; set; }
    }
}
