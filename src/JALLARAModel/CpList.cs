/*
 * Result subclass with a single zenlerixCp, a zenlerixCp list and an int count.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 产品返回结果
    /// </summary>
    public class CpList : Result
    {
        public zenlerixCp data { get; set; }
        public List<zenlerixCp> dataList { get; set; }
        public int count { get; set; }
    }
}
