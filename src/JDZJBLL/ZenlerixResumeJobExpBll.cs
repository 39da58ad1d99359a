/*
 * Stores a résumé's work-experience rows in jdzj_resumejobexp through the ResumePartBll base. The
 * public methods only choose among its Add, Save, List, Select and Remove, with a final flag that
 * is true for every Byj method and false otherwise.
 */
using System.Collections.Generic;
using JALLARAModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历工作经历（Byj 为报名活动简历的工作经历）
    /// </summary>
    public class ZenlerixResumeJobExpBll : ResumePartBll<zenlerixResumeJobExp>
    {
        private const string Cols = "date1,date2,coname,tradeid,job,des";

        /// <summary>
        /// The base also gets a second column list that lacks tradeid; Update1 and
        /// ByjUpdateResumeJobExps pass the full Cols to Save, so the industry id is written too.
        /// </summary>
        public ZenlerixResumeJobExpBll() : base("jdzj_resumejobexp", Cols, "date1,date2,coname,job,des") { }

        /// <summary>
        /// 修改工作经历（v1.0.1，含行业）
        /// </summary>
        public int Update1(zenlerixResumeJobExp item)
        {
            return Save(item, Cols, false);
        }

        /// <summary>
        /// 添加工作经历（v1.0.1：未给简历时加到默认简历）
        /// </summary>
        public int InsertWorkExperience(zenlerixResumeJobExp item)
        {
            return Add(item, false);
        }

        public List<zenlerixResumeJobExp> GetByjResumeJobExpList(int uid, int resid) { return List(uid, resid, true); }
        public zenlerixResumeJobExp GetByjResumeJobExpInfo(int uid, int id) { return Select(uid, id, true); }
        public int ByjInsertWorkExperience(zenlerixResumeJobExp item) { return Add(item, true); }
        public int ByjUpdateResumeJobExps(zenlerixResumeJobExp item) { return Save(item, Cols, true); }
        public int ByjDelResumeJobExp(int uid, int id) { return Remove(uid, id, true); }
    }
}
