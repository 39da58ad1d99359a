/*
 * Extends Result with a dataList of zenlerixCompanyPorperty only; no count or single item.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 公司性质返回结果
    /// </summary>
    public class CompanyPorpertyResult : Result
    {
        public List<zenlerixCompanyPorperty> dataList { get; set; }
    }
}
