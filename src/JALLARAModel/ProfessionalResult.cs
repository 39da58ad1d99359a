/*
 * Adds a list of zenlerixProfessional entries to Result, with no count or single item.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 专业返回结果
    /// </summary>
    public class ProfessionalResult : Result
    {
        public List<zenlerixProfessional> dataList { get; set; }
    }
}
