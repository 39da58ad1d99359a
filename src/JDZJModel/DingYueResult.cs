namespace JDZJModel
{
    /// <summary>
    /// 订阅返回结果
    /// </summary>
    public class DingYueResult : Result
    {
    }
}
