/*
 * Carries the request fields for saved quick-reply phrases as plain settable properties.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 自定义常用语参数：cid 会话 id（回复时），ids 为按新顺序排列的 id（逗号分隔）
    /// </summary>
    public class ParaZidingyi
    {
        public int uid { get; set; }
        public int id { get; set; }
        public string name { get; set; }
        public string content { get; set; }
        public int cid { get; set; }
        /// <summary>
        /// Comma-separated ids; their order gives the new phrase order.
        /// </summary>
        public string ids { get; set; }
    }
}
