/*
 * Looks up a user's latest application to a job with one scalar query.
 */
namespace JDZJDAL
{
    /// <summary>
    /// 职位投递
    /// </summary>
    public class LsfJobApply
    {
        /// <summary>
        /// 用户对职位最近一次投递的 id（cuid 为 0 时不限企业），无则 0
        /// </summary>
        public int GetTop1Id(int cuid, int relid, int uid)
        {
            // Ordering by id descending with limit 1 returns the newest row. With cuid 0, the
            // @cuid=0 test is true, so any company matches.
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_jobapply where (@cuid=0 or cxljdzj_cuid=@cuid) and cxljdzj_jobid=@relid and cxljdzj_uid=@uid order by cxljdzj_id desc limit 1", new { cuid, relid, uid });
        }
    }
}
