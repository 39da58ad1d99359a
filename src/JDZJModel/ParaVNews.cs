namespace JDZJModel
{
    /// <summary>
    /// 职场头条参数
    /// </summary>
    public class ParaVNews
    {
        public int id { get; set; }
    }
}
