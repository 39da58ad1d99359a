/*
 * Refreshes a résumé's edit and refresh timestamps after a change; the regular case is passed to
 * LsfResumeBll, while the sign-up activity case updates jdzj_resume directly.
 */
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 简历（工作经历修改后刷新简历的修改时间）
    /// </summary>
    public class ZenlerixResumeBll
    {
        /// <summary>
        /// 刷新简历的修改时间
        /// </summary>
        public int UpdateEditTime(int uid, int id)
        {
            return new LsfResumeBll().UpdateEditTime(uid, id);
        }

        /// <summary>
        /// 刷新报名活动简历的修改时间
        /// </summary>
        public int ByjUpdateEditTime(int uid, int id)
        {
            // Matches only an undeleted byj résumé owned by uid; returns the affected rows, 0 when
            // nothing matches.
            return SqlHelper.Execute("update jdzj_resume set cxljdzj_edittime=now(),cxljdzj_refreshdate=now() where cxljdzj_uid=@uid and cxljdzj_id=@id and cxljdzj_isdel=0 and cxljdzj_byj=1", new { uid, id });
        }
    }
}
