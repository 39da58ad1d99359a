/*
 * Shared by the list, detail and review calls, so any field a call does not set keeps its default
 * of 0 or null.
 */
namespace JDZJModel
{
    /// <summary>
    /// 资讯列表/详情/审核参数
    /// </summary>
    public class ParaNewsDetail
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int typeid { get; set; }
        public int state { get; set; }
        public string city { get; set; }
        public string keyword { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
