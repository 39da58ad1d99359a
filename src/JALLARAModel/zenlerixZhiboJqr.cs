/*
 * Id, name and photo triple with no logic.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 直播间机器人（虚拟观众）
    /// </summary>
    public class zenlerixZhiboJqr
    {
        public int id { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
    }
}
