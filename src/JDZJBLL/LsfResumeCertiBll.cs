/*
 * Binds certificate entries to jdzj_resumecerti, with columns type, name and remark, through
 * ResumePartBll.
 */
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历证书（列表、详情、修改、添加、删除见 ResumePartBll）
    /// </summary>
    public class LsfResumeCertiBll : ResumePartBll<lsfResumeCerti>
    {
        public LsfResumeCertiBll() : base("jdzj_resumecerti", "type,name,remark") { }
    }
}
