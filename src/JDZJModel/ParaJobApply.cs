/*
 * Job application input carrying uid, cuid, relid and the resume id plus type, ly, wstype, tjUid
 * and siteid; ids and relids are strings while the single ids are ints.
 */
namespace JDZJModel
{
    /// <summary>
    /// 投递参数
    /// </summary>
    public class ParaJobApply
    {
        public int uid { get; set; }
        public int cuid { get; set; }
        public int relid { get; set; }
        public int resid { get; set; }
        public int type { get; set; }
        public int ly { get; set; }
        public int wstype { get; set; }
        public int tjUid { get; set; }
        public int siteid { get; set; }
        public string ids { get; set; }
        public string relids { get; set; }
    }
}
