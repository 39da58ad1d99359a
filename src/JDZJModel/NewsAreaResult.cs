namespace JDZJModel
{
    /// <summary>
    /// 资讯专区（校招、招聘会、双选会等）返回结果
    /// </summary>
    public class NewsAreaResult : NewsResult
    {
    }
}
