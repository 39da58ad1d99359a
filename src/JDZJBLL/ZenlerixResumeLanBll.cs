/*
 * Language skills of a résumé, kept in jdzj_resumelan with columns lanid and quaid; every
 * operation is inherited.
 */
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历语言能力（列表、详情、修改、添加、删除见 ResumePartBll）
    /// </summary>
    public class ZenlerixResumeLanBll : ResumePartBll<zenlerixResumeLan>
    {
        public ZenlerixResumeLanBll() : base("jdzj_resumelan", "lanid,quaid") { }
    }
}
