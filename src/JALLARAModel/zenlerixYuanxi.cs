/*
 * Id, gxid and name triple with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 院系
    /// </summary>
    public class zenlerixYuanxi
    {
        public int id { get; set; }
        public int gxid { get; set; }
        public string name { get; set; }
    }
}
