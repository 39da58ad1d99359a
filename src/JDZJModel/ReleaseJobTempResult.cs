/*
 * Auto-push temp table response declaring status and msg itself instead of deriving from Result,
 * with one record and a list of records.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 自动推送临时表返回结果
    /// </summary>
    public class ReleaseJobTempResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public lsfReleaseJobTemp data { get; set; }
        public List<lsfReleaseJobTemp> dataList { get; set; }
    }
}
