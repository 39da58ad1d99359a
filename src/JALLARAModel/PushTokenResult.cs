/*
 * Adds a single zenlerixPushToken as data to Result.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 推送令牌返回结果
    /// </summary>
    public class PushTokenResult : Result
    {
        public zenlerixPushToken data { get; set; }
    }
}
