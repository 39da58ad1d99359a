/*
 * Property bag for one gift; integral is a plain int, so no minimum or sign is enforced.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 积分兑换礼品
    /// </summary>
    public class zenlerixIntegralQuanyi
    {
        public int id { get; set; }
        public string name { get; set; }
        public string pic { get; set; }
        public int integral { get; set; }
    }
}
