/*
 * Lists the jobs that companies attached to their registration for one event, joining each
 * registration to the jobs whose ids appear in its cxljdzj_jobids.
 */
using System.Collections.Generic;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 校招职位：企业报名活动时带上的职位
    /// </summary>
    public class ZenlerixXiaozhaoJobBll
    {
        /// <summary>
        /// 某活动（type、nid）上企业（uid，0 为全部企业）带来的职位
        /// </summary>
        public Dictionary<string, object> GetXiaozhaoJobList(int type, int nid, int uid)
        {
            if (nid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // With uid 0, only approved registrations (state 1) count. With a company uid, all of
            // that company's registrations count whatever their state, because and binds tighter
            // than or.
            return ZenlerixXuanjianghuiBll.Rows(SqlHelper.GetList<zenlerixXiaozhaoJob>("select j.cxljdzj_id, j.cxljdzj_uid, j.cxljdzj_jobname, j.cxljdzj_salary, j.cxljdzj_num, j.cxljdzj_edu, j.cxljdzj_address, j.cxljdzj_content, b.cxljdzj_type, b.cxljdzj_sxhid as cxljdzj_nid"
                + " from jdzj_shuangxuanhuibaoming b join jdzj_releasejob j on j.cxljdzj_uid=b.cxljdzj_uid and find_in_set(j.cxljdzj_id, b.cxljdzj_jobids)"
                + " where b.cxljdzj_type=@type and b.cxljdzj_sxhid=@nid and (@uid=0 and b.cxljdzj_state=1 or b.cxljdzj_uid=@uid) order by j.cxljdzj_id desc", new { type, nid, uid }));
        }
    }
}
