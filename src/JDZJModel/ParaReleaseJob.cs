/*
 * Latest-jobs query input with only page and pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 最新招聘查询参数
    /// </summary>
    public class ParaReleaseJob
    {
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
