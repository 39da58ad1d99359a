/*
 * Adds count, one zenlerixOnebuttonJob and a list of them to Result; count is not derived from the
 * list.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 一键求职返回结果
    /// </summary>
    public class OnebuttonJobResult : Result
    {
        public int count { get; set; }
        public zenlerixOnebuttonJob data { get; set; }
        public List<zenlerixOnebuttonJob> dataList { get; set; }
    }
}
