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

    /// <summary>
    /// 放心APP首页职位列表结果
    /// </summary>
    public class ReleaseJobOfBelronexAppIndexResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int count { get; set; }
        public List<zenlerixReleaseJob> dataList { get; set; }
    }

    /// <summary>
    /// 企业首页职位统计
    /// </summary>
    public class zenlerixReleaseJobTongji
    {
        public int uid { get; set; }
        public int days { get; set; }
        public int onlinecount { get; set; }
        public int offlinecount { get; set; }
        public int hits { get; set; }
        public int applycount { get; set; }
        public int interviewcount { get; set; }
    }
}
