/*
 * Project experience of a résumé, kept in jdzj_resumeproj with dates, name and remark; every
 * operation comes from ResumePartBll.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历项目经验（列表、详情、修改、添加、删除见 ResumePartBll）
    /// </summary>
    public class ZenlerixResumeProjBll : ResumePartBll<zenlerixResumeProj>
    {
        public ZenlerixResumeProjBll() : base("jdzj_resumeproj", "date1,date2,name,remark") { }
    }
}
