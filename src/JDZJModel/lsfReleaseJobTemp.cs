/*
 * Represents a temp row keyed by uid, jobid and type, with content kept as free text. refreshTime
 * and addtime are strings.
 */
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
}
