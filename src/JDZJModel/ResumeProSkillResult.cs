/*
 * Pairs a single skill entry with a skill list. Whichever one is not assigned remains null for the
 * caller.
 */
using System.Collections.Generic;

namespace JDZJModel
{
    /// <summary>
    /// 简历专业技能返回结果
    /// </summary>
    public class ResumeProSkillResult : Result
    {
        public lsfResumeProSkill data { get; set; }
        public List<lsfResumeProSkill> dataList { get; set; }
    }
}
