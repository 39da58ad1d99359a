/*
 * Standalone status, msg and zenlerixJob list; it does not derive from Result, so no token is
 * returned.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 企业宣传图片列表结果
    /// </summary>
    public class JobReault
    {
        public int status { get; set; }
        public string msg { get; set; }
        public List<zenlerixJob> dataList { get; set; }
    }
}
