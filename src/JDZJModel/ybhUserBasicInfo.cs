/*
 * A subset of the profile fields. Its strings start empty, so a new instance holds no null text.
 */
namespace JDZJModel
{
    /// <summary>
    /// 视频招聘用户资料
    /// </summary>
    public class ybhUserBasicInfo
    {
        public int uid { get; set; }
        public string name2 { get; set; } = "";
        public string photo { get; set; } = "";
        public int sex { get; set; }
        public string birthday { get; set; } = "";
        public int provinceJZ { get; set; }
        public int cityJZ { get; set; }
    }
}
