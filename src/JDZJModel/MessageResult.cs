/*
 * Message list response adding lsfMessage rows and a count to Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 留言列表返回结果
    /// </summary>
    public class MessageResult : Result
    {
        public System.Collections.Generic.List<lsfMessage> dataList { get; set; }
        public int count { get; set; }
    }
}
