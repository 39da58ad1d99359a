/*
 * Stands alone rather than deriving from Result, so it has no token; returns count plus a
 * zenlerixReleaseJob list and no single item.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 放心APP首页职位列表结果
    /// </summary>
    public class ReleaseJobOfBelronexAppIndexResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public List<zenlerixReleaseJob> dataList { get; set; }
    }
}
