namespace JDZJModel
{
    /// <summary>
    /// 我订阅的频道参数
    /// </summary>
    public class ParaUNewType
    {
        public int uid { get; set; }
    }
}
