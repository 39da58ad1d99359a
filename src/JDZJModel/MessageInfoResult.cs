/*
 * Reply list response adding lsfMessageInfo rows and a count to Result.
 */
namespace JDZJModel
{
    /// <summary>
    /// 留言回复列表返回结果
    /// </summary>
    public class MessageInfoResult : Result
    {
        public System.Collections.Generic.List<lsfMessageInfo> dataList { get; set; }
        public int count { get; set; }
    }
}
