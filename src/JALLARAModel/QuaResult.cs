/*
 * Extends Result with a dataList of zenlerixQua only.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 证书返回结果
    /// </summary>
    public class QuaResult : Result
    {
        public List<zenlerixQua> dataList { get; set; }
    }
}
