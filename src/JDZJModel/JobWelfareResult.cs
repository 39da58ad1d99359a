/*
 * Welfare tag response adding an id and lsfJobWelfare rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 职位福利标签返回结果
    /// </summary>
    public class JobWelfareResult : Result
    {
        public int id { get; set; }
        public List<lsfJobWelfare> dataList { get; set; }
    }
}
