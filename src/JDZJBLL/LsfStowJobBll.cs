/*
 * Counts and pages a user's saved jobs and followed companies. Each list method first calls its
 * count method and returns null when the count is zero. It then defaults page to 1 and size to 10
 * and fetches that page joined to job and company details. The full count and the rows are
 * returned together in a result object.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 收藏职位与关注企业的列表、数量
    /// </summary>
    public class LsfStowJobBll
    {
        /// <summary>
        /// 收藏的职位（分页），没有时返回 null
        /// </summary>
        public StowJobResult GetList(ParaStowJob item)
        {
            // Counting first means a user with no saved jobs costs only one query; count is the
            // full total, not the size of the page.
            int count = GetCount(item);
            if (count <= 0)
                return null;
            // Page 2 with size 10 gives skip 10; a page past the end returns a result with an
            // empty list, not null.
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // Left joins keep saved entries whose job or company row is missing, with those fields
            // left null; the company name comes back as cxljdzj_comname.
            var list = SqlHelper.GetList<lsfStowJob>("select s.*,j.cxljdzj_jobname,j.cxljdzj_salary,j.cxljdzj_city,c.cxljdzj_name as cxljdzj_comname from jdzj_jobstow s "
                + "left join jdzj_releasejob j on j.cxljdzj_id=s.cxljdzj_relid left join jdzj_company c on c.cxljdzj_uid=s.cxljdzj_cuid where s.cxljdzj_uid=@uid order by s.cxljdzj_id desc limit @skip,@size",
                new { item.uid, skip = (page - 1) * pagesize, size = pagesize });
            return new StowJobResult { status = 10001, msg = "ok", count = count, dataList = list };
        }

        /// <summary>
        /// 收藏的职位数
        /// </summary>
        public int GetCount(ParaStowJob item)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_jobstow where cxljdzj_uid=@uid", new { item.uid });
        }

        /// <summary>
        /// 关注的企业数
        /// </summary>
        public int GetCompanyStowCount(ParaStowJob item)
        {
            return SqlHelper.ScalarInt("select count(*) from jdzj_companystow where cxljdzj_uid=@uid", new { item.uid });
        }

        /// <summary>
        /// 关注的企业（分页，带在线职位数），没有时返回 null
        /// </summary>
        public CompanyStowResult GetConcernCompanyStowList(ParaStowJob item)
        {
            int count = GetCompanyStowCount(item);
            if (count <= 0)
                return null;
            int page = item.page <= 0 ? 1 : item.page;
            int pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // jobCount counts jobs with state 1 whose owner uid equals the favourite's cid, while
            // the company row itself is joined by comid.
            var list = SqlHelper.GetList<lsfCompanyStow>("select s.*,c.cxljdzj_name,c.cxljdzj_logo,(select count(*) from jdzj_releasejob j where j.cxljdzj_uid=s.cxljdzj_cid and j.cxljdzj_state=1) as cxljdzj_jobCount "
                + "from jdzj_companystow s left join jdzj_company c on c.cxljdzj_id=s.cxljdzj_comid where s.cxljdzj_uid=@uid order by s.cxljdzj_id desc limit @skip,@size",
                new { item.uid, skip = (page - 1) * pagesize, size = pagesize });
            return new CompanyStowResult { status = 10001, msg = "ok", count = count, dataList = list };
        }
    }
}
