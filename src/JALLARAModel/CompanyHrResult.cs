/*
 * Wraps zenlerixCompanyHr as data or dataList plus an int count; nothing here keeps count equal to
 * the list length.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业 HR 返回结果
    /// </summary>
    public class CompanyHrResult : Result
    {
        public zenlerixCompanyHr data { get; set; }
        public List<zenlerixCompanyHr> dataList { get; set; }
        public int count { get; set; }
    }
}
