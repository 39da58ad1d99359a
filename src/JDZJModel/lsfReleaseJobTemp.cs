using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 发布职位自动推送临时表（type 1：筛选条件 2：置顶职位ID 3：没有置顶更新联系方式的职位ID）
    /// </summary>
    public class lsfReleaseJobTemp
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int jobid { get; set; }
        public int type { get; set; }
        public string content { get; set; }
        public string refreshTime { get; set; }
        public string addtime { get; set; }
    }

    /// <summary>
    /// 自动推送临时表返回结果
    /// </summary>
    public class ReleaseJobTempResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public lsfReleaseJobTemp data { get; set; }
        public List<lsfReleaseJobTemp> dataList { get; set; }
    }

    /// <summary>
    /// 接收置顶职位通知的邮箱
    /// </summary>
    public class lsfReleaseJobEmail
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string email { get; set; }
        public string addtime { get; set; }
    }

    /// <summary>
    /// 置顶通知邮箱返回结果
    /// </summary>
    public class ReleaseJobEmailResult
    {
        public int status { get; set; }
        public string msg { get; set; }
        public int id { get; set; }
    }
}
