/*
 * Reads the job-name dictionary in jdzj_jobtype by parent, by name or by the hot flag, and lists
 * the latest hiring companies from jdzj_releasejob. The dictionary lists are ordered by sort and
 * then id, while the hiring list is ordered by refresh time.
 */
using System.Collections.Generic;
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 职位名称字典（jianzhi 1 兼职；hot 1 热门）与最新招聘企业
    /// </summary>
    public class LsfJobBll
    {
        /// <summary>
        /// 上级 pid 下的职位名称（type、jianzhi 大于 0 时限定）
        /// </summary>
        public List<lsfJob> GetJobList(int type, int pid, int jianzhi)
        {
            // A type or jianzhi of 0 or less switches off that filter, while pid is always matched
            // exactly.
            return SqlHelper.GetList<lsfJob>("select * from jdzj_jobtype where cxljdzj_pid=@pid and (@type<=0 or cxljdzj_type=@type) and (@jianzhi<=0 or cxljdzj_jianzhi=@jianzhi) order by cxljdzj_sort,cxljdzj_id",
                new { type, pid, jianzhi });
        }

        /// <summary>
        /// 按名称模糊查找职位名称，取前 top 条（默认 10）
        /// </summary>
        public List<lsfJob> GetJobListByName(int type, string name, int top)
        {
            // A blank name returns null rather than an empty list.
            if (string.IsNullOrWhiteSpace(name))
                return null;
            // The pid>0 condition leaves out top-level entries. The name is trimmed, and top
            // defaults to 10.
            return SqlHelper.GetList<lsfJob>("select * from jdzj_jobtype where cxljdzj_pid>0 and cxljdzj_name like concat('%',@name,'%') and (@type<=0 or cxljdzj_type=@type) order by cxljdzj_sort,cxljdzj_id limit @top",
                new { type, name = name.Trim(), top = top <= 0 ? 10 : top });
        }

        /// <summary>
        /// 热门职位
        /// </summary>
        public List<lsfJob> GetHotJobList()
        {
            return SqlHelper.GetList<lsfJob>("select * from jdzj_jobtype where cxljdzj_hot=1 order by cxljdzj_sort,cxljdzj_id");
        }

        /// <summary>
        /// 最新招聘：各企业最近刷新的在线职位，按刷新时间倒序分页
        /// </summary>
        public List<lsfJob> GetComListOfZuixinzhaopin(ParaReleaseJob item)
        {
            int page = item == null || item.page <= 0 ? 1 : item.page;
            int pagesize = item == null || item.pagesize <= 0 ? 10 : item.pagesize;
            // Gives one row per company. The correlated subquery picks the company's most recently
            // refreshed job that is online (state 1), approved (shenhe 1) and not expired, and
            // only that job's row passes the outer where. Companies with no such job, or with no
            // company row, drop out. Columns are aliased onto lsfJob, with the refresh time placed
            // in addtime, and page 2 of size 10 gives skip 10.
            return SqlHelper.GetList<lsfJob>("select j.cxljdzj_id,j.cxljdzj_jobname as cxljdzj_name,j.cxljdzj_uid,c.cxljdzj_name as cxljdzj_comname,j.cxljdzj_refreshdate as cxljdzj_addtime "
                + "from jdzj_releasejob j join jdzj_company c on c.cxljdzj_uid=j.cxljdzj_uid "
                + "where j.cxljdzj_id=(select x.cxljdzj_id from jdzj_releasejob x where x.cxljdzj_uid=j.cxljdzj_uid and x.cxljdzj_state=1 and x.cxljdzj_shenhe=1 and x.cxljdzj_enddate>now() order by x.cxljdzj_refreshdate desc,x.cxljdzj_id desc limit 1) "
                + "order by j.cxljdzj_refreshdate desc,j.cxljdzj_id desc limit @skip,@size", new { skip = (page - 1) * pagesize, size = pagesize });
        }
    }
}
