/*
 * Binds education entries to jdzj_resumeedu through ResumePartBll and adds named wrappers around
 * the base Save, Add, List, Select and Remove. The Byj wrappers pass true as the final argument
 * and the other wrappers pass false.
 */
using System.Collections.Generic;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 简历教育经历（Byj 为报名活动简历的教育经历）
    /// </summary>
    public class LsfResumeEduBll : ResumePartBll<lsfResumeEdu>
    {
        private const string Cols = "date1,date2,school,proid,proName2,quaid";

        /// <summary>
        /// The base gets two column lists: Cols, and a second list that is the same except that it
        /// leaves out proid.
        /// </summary>
        public LsfResumeEduBll() : base("jdzj_resumeedu", Cols, "date1,date2,school,proName2,quaid") { }

        /// <summary>
        /// 修改教育经历（含专业类别）
        /// </summary>
        public int Updates(lsfResumeEdu item)
        {
            // Save is given the full Cols, so proid is included.
            return Save(item, Cols, false);
        }

        /// <summary>
        /// 添加教育经历（v1.0.1：未给简历时加到默认简历）
        /// </summary>
        public int Insert1(lsfResumeEdu item)
        {
            return Add(item, false);
        }

        public List<lsfResumeEdu> GetByjResumeEduList(int uid, int resid) { return List(uid, resid, true); }
        public lsfResumeEdu GetByjResumeEduInfo(int uid, int id) { return Select(uid, id, true); }
        public int AddByjResumeEdus(lsfResumeEdu item) { return Add(item, true); }
        public int ByjUpdateResumeEdus(lsfResumeEdu item) { return Save(item, Cols, true); }
        public int ByjDelResumeEdu(int uid, int id) { return Remove(uid, id, true); }
    }
}
