/*
 * Followed-company response adding a count and lsfCompanyStow rows to Result.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 关注企业列表返回结果
    /// </summary>
    public class CompanyStowResult : Result
    {
        public int count { get; set; }
        public List<lsfCompanyStow> dataList { get; set; }
    }
}
