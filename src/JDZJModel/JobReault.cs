/*
 * Job-name dictionary response adding a list of lsfJob rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 职位名称字典返回结果
    /// </summary>
    public class JobReault : Result
    {
        public List<lsfJob> dataList { get; set; }
    }
}
