/*
 * Carousel request input holding the ypid and lx values.
 */
namespace JDZJModel
{
    /// <summary>
    /// 轮播图参数
    /// </summary>
    public class ParaBanner
    {
        public int ypid { get; set; }
        public int lx { get; set; }
    }
}
