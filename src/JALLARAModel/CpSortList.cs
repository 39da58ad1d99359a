/*
 * Adds only a list of zenlerixCpSort entries to Result.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 产品分类返回结果
    /// </summary>
    public class CpSortList : Result
    {
        public List<zenlerixCpSort> dataList { get; set; }
    }
}
