/*
 * Job bookmark input holding uid, cuid and the relid being saved.
 */
namespace JDZJModel
{
    /// <summary>
    /// 职位收藏参数
    /// </summary>
    public class ParaJobStow
    {
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
    }
}
