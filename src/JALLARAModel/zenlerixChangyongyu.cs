/*
 * Besides lx, carries content and pic strings and an int px; an lx outside 1-8 is not rejected
 * here.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 通用聊天语：lx 1-4 直聊（常规、幽默、礼貌、诚恳），5-8 自动回复（同上）
    /// </summary>
    public class zenlerixChangyongyu
    {
        public int id { get; set; }
        public int lx { get; set; }
        public string content { get; set; }
        public string pic { get; set; }
        public int px { get; set; }
    }
}
