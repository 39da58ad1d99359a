/*
 * Wraps ybhUser as data or dataList with a count, inheriting status, msg and token from Result.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 视频招聘用户返回结果
    /// </summary>
    public class YbhUserResult : Result
    {
        public ybhUser data { get; set; }
        public List<ybhUser> dataList { get; set; }
        public int count { get; set; }
    }
}
