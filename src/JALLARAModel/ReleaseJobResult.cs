/*
 * Declares status, msg and count itself instead of deriving from Result, so no token; data holds
 * one zenlerixReleaseJob, dataList many.
 */
using System.Collections.Generic;

namespace JALLARAModel
{
    /// <summary>
    /// 职位返回结果
    /// </summary>
    public class ReleaseJobResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public zenlerixReleaseJob data { get; set; }
        public List<zenlerixReleaseJob> dataList { get; set; }
    }
}
