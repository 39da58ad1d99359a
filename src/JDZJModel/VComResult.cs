/*
 * Adds one public company view object to the status and message inherited from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 公司公开信息返回结果
    /// </summary>
    public class VComResult : Result
    {
        public lsfVCom data { get; set; }
    }
}
