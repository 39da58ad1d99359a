/*
 * Extends Result with a list of schedule rows, which is null until set.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 代理商报名档期返回结果
    /// </summary>
    public class WTimeResult : Result
    {
        public List<lsfWTime> dataList { get; set; }
    }
}
