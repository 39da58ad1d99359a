/*
 * Carries one zenlerixCompanyPic, a list of them, and a separate count on top of Result's status,
 * msg and token.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业相册返回结果
    /// </summary>
    public class CompanyPicResult : Result
    {
        public zenlerixCompanyPic data { get; set; }
        public List<zenlerixCompanyPic> dataList { get; set; }
        public int count { get; set; }
    }
}
