/*
 * Overseas navigation response adding a list of lsfGwYpDaohang rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 国外研派导航返回结果
    /// </summary>
    public class GwYpDaohangList : Result
    {
        public List<lsfGwYpDaohang> dataList { get; set; }
    }
}
