/*
 * Carries zenlerixCompanyEmail as data and dataList plus count; nothing ties count to the list's
 * length.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 求职反馈邮件返回结果
    /// </summary>
    public class CompanyEmailResult : Result
    {
        public zenlerixCompanyEmail data { get; set; }
        public List<zenlerixCompanyEmail> dataList { get; set; }
        public int count { get; set; }
    }
}
