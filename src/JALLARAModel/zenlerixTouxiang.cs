/*
 * Id, picture and sex triple with no logic or validation.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 默认头像（sex：1男 2女）
    /// </summary>
    public class zenlerixTouxiang
    {
        public int id { get; set; }
        public string pic { get; set; }
        public int sex { get; set; }
    }
}
