namespace JDZJModel
{
    /// <summary>
    /// 默认简历（参数 uid；返回默认简历 id 与姓名、头像）
    /// </summary>
    public class lsfUserResumeDefault
    {
        public int uid { get; set; }
        public int rid { get; set; }
        public string name { get; set; }
        public string photo { get; set; }
    }
}
