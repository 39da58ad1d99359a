/*
 * Binds professional-skill entries to jdzj_resumeproskill, with columns name and degree, through
 * ResumePartBll.
 */
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历专业技能（列表、详情、修改、添加、删除见 ResumePartBll）
    /// </summary>
    public class LsfResumeProSkillBll : ResumePartBll<lsfResumeProSkill>
    {
        public LsfResumeProSkillBll() : base("jdzj_resumeproskill", "name,degree") { }
    }
}
