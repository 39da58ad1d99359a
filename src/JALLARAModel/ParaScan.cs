/*
 * Two string fields, channel and content, each null when the request omits it.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 扫码登录参数
    /// </summary>
    public class ParaScan
    {
        public string channel { get; set; }
        public string content { get; set; }
    }
}
