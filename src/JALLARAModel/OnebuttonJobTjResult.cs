/*
 * Adds a count and a list of zenlerixOnebuttonJobTj to Result, without a single-item member.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 一键求职统计返回结果
    /// </summary>
    public class OnebuttonJobTjResult : Result
    {
        public int count { get; set; }
        public List<zenlerixOnebuttonJobTj> dataList { get; set; }
    }
}
