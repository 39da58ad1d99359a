/*
 * Adds one news view object to the status and message inherited from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职场头条返回结果
    /// </summary>
    public class VNewsResult : Result
    {
        public lsfVNews data { get; set; }
    }
}
