/*
 * Adds only page and pagesize, so a job object can also carry a page request.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 发布/修改职位的参数
    /// </summary>
    public class zenlerixReleaseJob2 : zenlerixReleaseJob
    {
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
