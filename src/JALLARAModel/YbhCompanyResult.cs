/*
 * Holds ybhCompany as data or dataList plus an int count, on top of Result's status, msg and
 * token.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业（视频招聘 APP）返回结果
    /// </summary>
    public class YbhCompanyResult : Result
    {
        public ybhCompany data { get; set; }
        public List<ybhCompany> dataList { get; set; }
        public int count { get; set; }
    }
}
