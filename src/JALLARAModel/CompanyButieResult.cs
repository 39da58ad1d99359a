/*
 * Extends Result with one zenlerixCompanyButie, a list of them and an int count, which defaults to
 * 0 when not set.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 招聘补贴返回结果
    /// </summary>
    public class CompanyButieResult : Result
    {
        public zenlerixCompanyButie data { get; set; }
        public List<zenlerixCompanyButie> dataList { get; set; }
        public int count { get; set; }
    }
}
