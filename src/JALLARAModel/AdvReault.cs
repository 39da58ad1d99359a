/*
 * Extends Result with only a dataList of zenlerixAdv, no single item or count.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 广告返回结果
    /// </summary>
    public class AdvReault : Result
    {
        public List<zenlerixAdv> dataList { get; set; }
    }
}
