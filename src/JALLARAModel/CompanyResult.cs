/*
 * Response for zenlerixCompany: data for one company, dataList for many, count as a separately
 * assigned total.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业返回结果
    /// </summary>
    public class CompanyResult : Result
    {
        public zenlerixCompany data { get; set; }
        public List<zenlerixCompany> dataList { get; set; }
        public int count { get; set; }
    }
}
