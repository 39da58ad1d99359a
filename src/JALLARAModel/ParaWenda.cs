/*
 * Two-int request, uid and type, each 0 when not supplied.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 问答参数
    /// </summary>
    public class ParaWenda
    {
        public int uid { get; set; }
        public int type { get; set; }
    }
}
