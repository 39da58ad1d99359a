/*
 * Interview list request input holding uid, the resume id, and page with pagesize.
 */
namespace JDZJModel
{
    /// <summary>
    /// 约面参数
    /// </summary>
    public class ParaApplyJob
    {
        public int uid { get; set; }
        public int resid { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
