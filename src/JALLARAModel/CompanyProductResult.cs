/*
 * Holds a zenlerixCompanyProduct in data, a list in dataList and an int count, alongside Result's
 * status, msg and token.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业产品返回结果
    /// </summary>
    public class CompanyProductResult : Result
    {
        public zenlerixCompanyProduct data { get; set; }
        public List<zenlerixCompanyProduct> dataList { get; set; }
        public int count { get; set; }
    }
}
