/*
 * A favorite record of uid, objid and an integer type, with page and pagesize fields in the same
 * type.
 */
namespace JDZJModel
{
    /// <summary>
    /// 动态收藏
    /// </summary>
    public class lsfStow
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int objid { get; set; }
        public int type { get; set; }
        public string addtime { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
