/*
 * Stores a job seeker's auto-apply settings. Each time a setting is created or reopened, Match
 * inserts one stats row per matching live job posting. Match reads the stored setting back, turns
 * its comma lists into numbered parameters and runs a single insert-select. Close, reopen and
 * delete filter by owner uid. Stats rows are listed by seeker or by company, and the logged-in
 * company marks them read.
 */
using System.Collections.Generic;
using System.Linq;
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 一键求职：求职者设定职位名称（逗号分隔）、地区编号（逗号分隔）与期望薪资，开启时投向匹配的在线职位并记入统计
    /// </summary>
    public class ZenlerixOnebuttonJobBll
    {
        /// <summary>
        /// Adds tjCount, the number of stats rows for each setting; callers append their own where
        /// clause.
        /// </summary>
        private const string Sel = "select o.*,(select count(*) from jdzj_onebuttonjobtj t where t.cxljdzj_oid=o.cxljdzj_id) as cxljdzj_tjCount from jdzj_onebuttonjob o";

        /// <summary>
        /// 把开启的一键求职投向匹配的在线职位（职位名称包含任一名称，且城市、省或区县为任一地区），已投过的不重复
        /// </summary>
        private static void Match(int id)
        {
            // Only an open setting (state 1) is matched; a closed or missing one returns at once.
            var job = SqlHelper.GetModel<zenlerixOnebuttonJob>("select * from jdzj_onebuttonjob where cxljdzj_id=@id and cxljdzj_state=1", new { id });
            if (job == null)
                return;
            var args = new Dictionary<string, object> { { "oid", job.id }, { "uid", job.uid } };
            // Names are trimmed and empty pieces dropped; area ids that do not parse or are not
            // positive are dropped. "A, B," gives two names.
            var names = (job.jobName ?? "").Split(',').Select(s => s.Trim()).Where(s => s != "").ToList();
            var areas = (job.areaId ?? "").Split(',').Select(s => { int a; return int.TryParse(s, out a) ? a : 0; }).Where(a => a > 0).ToList();
            for (int i = 0; i < names.Count; i++)
                args["n" + i] = names[i];
            for (int i = 0; i < areas.Count; i++)
                args["a" + i] = areas[i];
            // With no names nothing is inserted, even when areas are set. With no areas, every
            // area matches.
            if (names.Count == 0)
                return;
            // A job matches when its name contains any of the names; each name is bound as @n0,
            // @n1, … inside a LIKE pattern.
            string nameWhere = string.Join(" or ", names.Select((s, i) => "j.cxljdzj_jobname like concat('%',@n" + i + ",'%')"));
            string inAreas = string.Join(",", areas.Select((a, i) => "@a" + i));
            // The same area list is tested against city, province and county, so matching any one
            // of them is enough.
            string areaWhere = areas.Count == 0 ? "" : " and (j.cxljdzj_city in (" + inAreas + ") or j.cxljdzj_province in (" + inAreas + ") or j.cxljdzj_county in (" + inAreas + "))";
            // Only jobs with state 1, shenhe 1 and an end date still in the future qualify. insert
            // ignore silently skips rows that a unique constraint on the stats table rejects.
            SqlHelper.Execute("insert ignore into jdzj_onebuttonjobtj (cxljdzj_oid,cxljdzj_uid,cxljdzj_relid,cxljdzj_comuid) select @oid,@uid,j.cxljdzj_id,j.cxljdzj_uid from jdzj_releasejob j "
                + "where j.cxljdzj_state=1 and j.cxljdzj_shenhe=1 and j.cxljdzj_enddate>now() and (" + nameWhere + ")" + areaWhere, args);
        }

        /// <summary>
        /// 一键求职列表：uid 大于 0 时为该用户的全部，否则为所有开启中的（分页）
        /// </summary>
        public OnebuttonJobResult GetOnebuttonJobList(ParaOnebuttonJob item)
        {
            // Non-positive page values default to page 1 and size 10.
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // With a uid, that user's settings are listed whether open or closed; without one,
            // open settings of all users are listed.
            string where = item.uid > 0 ? " where o.cxljdzj_uid=@uid" : " where o.cxljdzj_state=1";
            var args = new { item.uid, skip = (page - 1) * pagesize, size = pagesize };
            var result = new OnebuttonJobResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*) from jdzj_onebuttonjob o" + where, args) };
            // The list query runs only when count>0; otherwise dataList stays unset.
            if (result.count > 0)
                result.dataList = SqlHelper.GetList<zenlerixOnebuttonJob>(Sel + where + " order by o.cxljdzj_id desc limit @skip,@size", args);
            return result;
        }

        /// <summary>
        /// 添加并开启一键求职，返回编号
        /// </summary>
        public int Insert(ParaOnebuttonJob item)
        {
            // No state is written here, so Match acts only if the column default leaves the row
            // open.
            int id = SqlHelper.Insert("insert into jdzj_onebuttonjob (cxljdzj_uid,cxljdzj_jobId,cxljdzj_jobName,cxljdzj_areaId,cxljdzj_areaName,cxljdzj_moneyName) values (@uid,@jobId,@jobName,@areaId,@areaName,@moneyName)",
                new { item.uid, item.jobId, item.jobName, item.areaId, item.areaName, item.moneyName });
            Match(id);
            return id;
        }

        /// <summary>
        /// 用户最近开启的一键求职，没有时返回 null
        /// </summary>
        public OnebuttonJobResult GetOpenOnebuttonJob(ParaOnebuttonJob item)
        {
            // Newest open setting by id; when there is none, null is returned instead of an error
            // result.
            var job = SqlHelper.GetModel<zenlerixOnebuttonJob>(Sel + " where o.cxljdzj_uid=@uid and o.cxljdzj_state=1 order by o.cxljdzj_id desc limit 1", new { item.uid });
            return job == null ? null : new OnebuttonJobResult { status = 10001, msg = "ok", count = 1, data = job };
        }

        /// <summary>
        /// 关闭本人的一键求职
        /// </summary>
        public int Close(int uid, int id)
        {
            // The owner is part of the where clause, so another user's id updates 0 rows; the
            // affected count is returned.
            return SqlHelper.Execute("update jdzj_onebuttonjob set cxljdzj_state=0 where cxljdzj_id=@id and cxljdzj_uid=@uid", new { uid, id });
        }

        /// <summary>
        /// 重新开启本人的一键求职，并投向新出现的匹配职位
        /// </summary>
        public int ReOpen(int uid, int id)
        {
            int n = SqlHelper.Execute("update jdzj_onebuttonjob set cxljdzj_state=1 where cxljdzj_id=@id and cxljdzj_uid=@uid", new { uid, id });
            // Matching runs only when a row actually changed.
            if (n > 0)
                Match(id);
            return n;
        }

        /// <summary>
        /// 删除本人的一键求职（ids 逗号分隔）及其统计
        /// </summary>
        public int Delete(int uid, string ids)
        {
            var args = new Dictionary<string, object> { { "uid", uid } };
            // Invalid and non-positive ids are dropped; if none remain, nothing is deleted and 0
            // is returned.
            var list = (ids ?? "").Split(',').Select(s => { int a; return int.TryParse(s, out a) ? a : 0; }).Where(a => a > 0).ToList();
            if (list.Count == 0)
                return 0;
            for (int i = 0; i < list.Count; i++)
                args["i" + i] = list[i];
            string inIds = string.Join(",", list.Select((a, i) => "@i" + i));
            // Stats are deleted first because the join needs the owner's setting rows, which the
            // next statement removes.
            SqlHelper.Execute("delete t from jdzj_onebuttonjobtj t join jdzj_onebuttonjob o on o.cxljdzj_id=t.cxljdzj_oid where o.cxljdzj_uid=@uid and o.cxljdzj_id in (" + inIds + ")", args);
            return SqlHelper.Execute("delete from jdzj_onebuttonjob where cxljdzj_uid=@uid and cxljdzj_id in (" + inIds + ")", args);
        }

        /// <summary>
        /// 一键求职统计（分页）：uid 大于 0 时为该求职者投出的，comuid 大于 0 时为投到该企业的
        /// </summary>
        public OnebuttonJobTjResult GetOnebuttonJobTjListByPage(ParaOnebuttonJobTj item)
        {
            // Returns null when neither the uid nor the comuid filter is given.
            if (item.uid <= 0 && item.comuid <= 0)
                return null;
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // A non-positive @uid or @comuid turns off that filter, and when both are positive
            // both apply. The left joins keep stats whose job or company row is missing, with null
            // names.
            const string from = " from jdzj_onebuttonjobtj t left join jdzj_releasejob j on j.cxljdzj_id=t.cxljdzj_relid left join jdzj_company c on c.cxljdzj_uid=t.cxljdzj_comuid where (@uid<=0 or t.cxljdzj_uid=@uid) and (@comuid<=0 or t.cxljdzj_comuid=@comuid)";
            var args = new { item.uid, item.comuid, skip = (page - 1) * pagesize, size = pagesize };
            var result = new OnebuttonJobTjResult { status = 10001, msg = "ok", count = SqlHelper.ScalarInt("select count(*)" + from, args) };
            if (result.count > 0)
                result.dataList = SqlHelper.GetList<zenlerixOnebuttonJobTj>("select t.*,j.cxljdzj_jobname,c.cxljdzj_name as cxljdzj_comname" + from + " order by t.cxljdzj_id desc limit @skip,@size", args);
            return result;
        }

        /// <summary>
        /// 登录企业把投给它的一条统计设为已读
        /// </summary>
        public int JobLook(int objtId)
        {
            // The company comes from the current token; with no user, 0 is used as the company
            // uid.
            zenlerixUser user = ZenlerixAuthHelp.GenerateToken.GetTokenModel("");
            // comuid must match, so a company can only mark stats addressed to it.
            return SqlHelper.Execute("update jdzj_onebuttonjobtj set cxljdzj_islook=1 where cxljdzj_id=@objtId and cxljdzj_comuid=@uid", new { objtId, uid = user == null ? 0 : user.id });
        }
    }
}
