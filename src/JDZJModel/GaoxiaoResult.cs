/*
 * School response adding one lsfGaoxiao record and a list of them to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 高校返回结果
    /// </summary>
    public class GaoxiaoResult : Result
    {
        public lsfGaoxiao data { get; set; }
        public List<lsfGaoxiao> dataList { get; set; }
    }
}
