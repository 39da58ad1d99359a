/*
 * Shows a user's favourite jobs as lsfUserJob rows read from the job-favourite table jdzj_jobstow.
 * In the read, relid is renamed to jid and joined to the job name and company name. Delete and
 * Insert hand the work to LsfJobStowBll.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 用户收藏职位[迁移]：与个人收藏职位同表（jid 即职位编号）
    /// </summary>
    public class LsfUserJobBll
    {
        /// <summary>
        /// 用户收藏的职位
        /// </summary>
        public List<lsfUserJob> GetUserJobList(int uid)
        {
            // The left joins keep favourites whose job or company row no longer matches; those
            // rows come back with null names. Newest favourites come first.
            return SqlHelper.GetList<lsfUserJob>("select s.cxljdzj_id,s.cxljdzj_uid,s.cxljdzj_relid as cxljdzj_jid,s.cxljdzj_addtime,j.cxljdzj_jobname,c.cxljdzj_name as cxljdzj_comname from jdzj_jobstow s "
                + "left join jdzj_releasejob j on j.cxljdzj_id=s.cxljdzj_relid left join jdzj_company c on c.cxljdzj_uid=s.cxljdzj_cuid where s.cxljdzj_uid=@uid order by s.cxljdzj_id desc", new { uid });
        }

        /// <summary>
        /// 删除收藏职位
        /// </summary>
        public int Delete(int uid, int jid)
        {
            return new LsfJobStowBll().Delete(uid, jid);
        }

        /// <summary>
        /// 收藏职位（企业用户取自职位）
        /// </summary>
        public int Insert(int uid, int jid)
        {
            if (uid <= 0)
                return 0;
            // The job's poster uid is looked up first, so the favourite records which company owns
            // the job.
            int cuid = SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_releasejob where cxljdzj_id=@jid", new { jid });
            return new LsfJobStowBll().Insert(uid, cuid, jid);
        }
    }
}
