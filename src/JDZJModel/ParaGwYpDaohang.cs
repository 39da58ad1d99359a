/*
 * Overseas navigation query input holding ypid and lx.
 */
namespace JDZJModel
{
    /// <summary>
    /// 国外研派导航查询参数
    /// </summary>
    public class ParaGwYpDaohang
    {
        public int ypid { get; set; }
        public int lx { get; set; }
    }
}
