namespace JALLARAModel
{
    /// <summary>
    /// 设备推送令牌：pingtai 为 android 或 ios
    /// </summary>
    public class zenlerixPushToken
    {
        public int id { get; set; }
        public int uid { get; set; }
        public string token { get; set; }
        public string pingtai { get; set; }
        public string date { get; set; }
    }
}
