/*
 * Adds a ybhPost list and a count to Result, with no single data item.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘发布内容返回结果
    /// </summary>
    public class YbhPostResult : Result
    {
        public List<ybhPost> dataList { get; set; }
        public int count { get; set; }
    }
}
