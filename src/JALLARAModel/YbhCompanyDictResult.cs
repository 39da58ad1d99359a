/*
 * Adds a dataList of ybhCompanyDict id and name pairs to Result.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业字典返回结果
    /// </summary>
    public class YbhCompanyDictResult : Result
    {
        public List<ybhCompanyDict> dataList { get; set; }
    }
}
