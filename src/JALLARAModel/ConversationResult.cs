/*
 * Unlike the typed result classes, data and dataList are object, so any value, including anonymous
 * types, serializes as is.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 会话返回结果
    /// </summary>
    public class ConversationResult : Result
    {
        public object data { get; set; }
        public object dataList { get; set; }
        public int count { get; set; }
    }
}
