/*
 * Adds a list of zenlerixComSize entries to Result; no single-item or count member.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 公司规模返回结果
    /// </summary>
    public class ComSizeResult : Result
    {
        public List<zenlerixComSize> dataList { get; set; }
    }
}
