namespace JDZJModel
{
    /// <summary>
    /// 视频类型：usertype -1 所有用户，0 个人，1 企业
    /// </summary>
    public class ybhVideoType
    {
        public int id { get; set; }
        public string name { get; set; }
        public int usertype { get; set; }
        public int sort { get; set; }
    }
}
