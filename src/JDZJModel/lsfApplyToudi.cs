/*
 * Mixes record ids and state with page and pagesize, so one instance can carry both a row and
 * paging input. Every field defaults to 0.
 */
namespace JDZJModel
{
    /// <summary>
    /// 投递反馈
    /// </summary>
    public class lsfApplyToudi
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int state { get; set; }
        public int page { get; set; }
        public int pagesize { get; set; }
    }
}
