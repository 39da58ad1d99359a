/*
 * Ethnic group response adding a list of lsfMinZu rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 民族返回结果
    /// </summary>
    public class MinZuResult : Result
    {
        public List<lsfMinZu> dataList { get; set; }
    }
}
