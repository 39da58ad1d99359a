/*
 * Extends Result with a list of SMS package rows, which is null until set.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 短信套餐返回结果
    /// </summary>
    public class SmsrecordResult : Result
    {
        public List<lsfSmsrecord> dataList { get; set; }
    }
}
