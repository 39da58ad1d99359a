/*
 * content holds one message and contents a list; when the JSON omits contents it stays null, not
 * an empty list.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 发送消息参数：cid 会话 id（为 0 时按 tuid 打开会话），contents 为多条消息
    /// </summary>
    public class ParaMessage
    {
        public string token { get; set; }
        public int cid { get; set; }
        public int tuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int type { get; set; }
        public string content { get; set; }
        public System.Collections.Generic.List<string> contents { get; set; }
    }
}
