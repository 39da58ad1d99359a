/*
 * Four integer properties for a resume top-placement order; each starts at 0 when not set.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历置顶订单参数
    /// </summary>
    public class lsfResumeTop
    {
        public int uid { get; set; }
        public int resid { get; set; }
        public int days { get; set; }
        public int wstype { get; set; }
    }
}
