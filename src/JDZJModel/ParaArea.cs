/*
 * Area lookup input holding type, pid and a name string.
 */
namespace JDZJModel
{
    /// <summary>
    /// 地区参数
    /// </summary>
    public class ParaArea
    {
        public int type { get; set; }
        public int pid { get; set; }
        public string name { get; set; }
    }
}
