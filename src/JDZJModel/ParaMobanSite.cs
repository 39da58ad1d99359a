namespace JDZJModel
{
    /// <summary>
    /// 模板站点参数
    /// </summary>
    public class ParaMobanSite
    {
        public string user { get; set; }
    }
}
