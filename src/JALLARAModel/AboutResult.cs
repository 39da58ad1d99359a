/*
 * Adds one zenlerixAbout as data and a list as dataList to Result; unset members serialize as
 * null.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 关于我们返回结果
    /// </summary>
    public class AboutResult : Result
    {
        public zenlerixAbout data { get; set; }
        public List<zenlerixAbout> dataList { get; set; }
    }
}
