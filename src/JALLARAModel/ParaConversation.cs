/*
 * Shared parameter model for conversation calls; any property missing from the posted or decrypted
 * JSON keeps its default, 0 for ints and null for token.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 会话参数（ParaEncrypt 解密后的 JSON 也用此模型：token、tuid、cid）
    /// </summary>
    public class ParaConversation
    {
        public string token { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int tuid { get; set; }
        public int cid { get; set; }
        public int id { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int state { get; set; }
        /// <summary>
        /// page and pagesize are raw ints; no range check happens here.
        /// </summary>
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
