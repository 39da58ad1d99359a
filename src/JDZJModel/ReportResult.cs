/*
 * Extends Result with only a feedback-text list and inherits status and msg.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 意见反馈返回结果
    /// </summary>
    public class ReportResult : Result
    {
        public List<lsfReportText> dataList { get; set; }
    }
}
