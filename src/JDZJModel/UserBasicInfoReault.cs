/*
 * Adds one basic-info object to the status and message inherited from Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 个人基本信息返回结果
    /// </summary>
    public class UserBasicInfoReault : Result
    {
        public lsfUserBasicInfo data { get; set; }
    }
}
