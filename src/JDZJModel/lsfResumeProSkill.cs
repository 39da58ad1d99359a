/*
 * A mutable resume-skill record made only of auto-properties. Every int starts at 0 and every
 * string starts as null until it is assigned.
 */
namespace JDZJModel
{
    /// <summary>
    /// 简历专业技能（name 技能、degree 熟练程度；jaID 为职位申请 id，只作查询参数）
    /// </summary>
    public class lsfResumeProSkill
    {
        public int id { get; set; }
        public int uid { get; set; }
        public int resid { get; set; }
        public string name { get; set; }
        public string degree { get; set; }
        public int jaID { get; set; }
    }
}
