namespace JDZJModel
{
    /// <summary>
    /// 资讯分类参数
    /// </summary>
    public class ParaNewType
    {
    }
}
