namespace JALLARAModel
{
    /// <summary>
    /// 用户
    /// </summary>
    public class zenlerixUser
    {
        public int id { get; set; }
        public string uname { get; set; }
        public int denyloginState { get; set; }
    }
}
