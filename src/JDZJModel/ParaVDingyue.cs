namespace JDZJModel
{
    /// <summary>
    /// 订阅列表参数
    /// </summary>
    public class ParaVDingyue
    {
        public int uid { get; set; }
    }
}
