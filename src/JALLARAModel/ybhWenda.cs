/*
 * Holds only uid and type ints, the same members as ParaWenda.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 问答
    /// </summary>
    public class ybhWenda
    {
        public int uid { get; set; }
        public int type { get; set; }
    }
}
