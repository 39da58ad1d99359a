/*
 * Binds campus-experience entries to jdzj_resumeschool, with columns type, name and remark,
 * through ResumePartBll.
 */
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历校园经历（列表、详情、修改、添加、删除见 ResumePartBll）
    /// </summary>
    public class LsfResumeSchoolBll : ResumePartBll<lsfResumeSchool>
    {
        public LsfResumeSchoolBll() : base("jdzj_resumeschool", "type,name,remark") { }
    }
}
