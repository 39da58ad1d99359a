/*
 * Keeps two bookmark tables for each user. One holds saved job postings, keyed by user and posting
 * id. The other holds followed companies, keyed by user and company id. Each insert first runs its
 * matching lookup and, when a row already exists, returns that row's id instead of adding a second
 * one, so saving or following twice is harmless. Each delete removes rows by the same
 * user-and-target pair.
 */
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 个人收藏职位（jdzj_jobstow）与关注企业（jdzj_companystow）
    /// </summary>
    public class LsfJobStowBll
    {
        /// <summary>
        /// 收藏记录编号，未收藏返回 0
        /// </summary>
        public int IsExist(int uid, int relid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_jobstow where cxljdzj_uid=@uid and cxljdzj_relid=@relid", new { uid, relid });
        }

        /// <summary>
        /// 收藏职位（cuid 为发布职位的企业用户），已收藏时返回原编号，职位不存在返回 0
        /// </summary>
        public int Insert(int uid, int cuid, int relid)
        {
            // An existing bookmark is checked before the posting, so re-saving a posting that has
            // since left jdzj_releasejob still returns the old id.
            int id = IsExist(uid, relid);
            if (id > 0)
                return id;
            // Only postings present in jdzj_releasejob can be saved. cuid is stored as given and
            // is not matched against the posting.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_id=@relid", new { relid }) <= 0)
                return 0;
            return SqlHelper.Insert("insert into jdzj_jobstow (cxljdzj_uid,cxljdzj_cuid,cxljdzj_relid) values (@uid,@cuid,@relid)", new { uid, cuid, relid });
        }

        /// <summary>
        /// 取消收藏职位
        /// </summary>
        public int Delete(int uid, int relid)
        {
            // Returns the affected row count. Removing a posting that was never saved gives 0
            // rather than an error.
            return SqlHelper.Execute("delete from jdzj_jobstow where cxljdzj_uid=@uid and cxljdzj_relid=@relid", new { uid, relid });
        }

        /// <summary>
        /// 关注企业记录编号，未关注返回 0
        /// </summary>
        public int IsExistWhetherConcernCompanyStow(int uid, int comid)
        {
            return SqlHelper.ScalarInt("select cxljdzj_id from jdzj_companystow where cxljdzj_uid=@uid and cxljdzj_comid=@comid", new { uid, comid });
        }

        /// <summary>
        /// 关注企业（cid 为企业用户编号），已关注时返回原编号，企业不存在（cid 为 0）返回 0
        /// </summary>
        public int InsertConcernCompany(int uid, int cid, int comid)
        {
            int id = IsExistWhetherConcernCompanyStow(uid, comid);
            // Unlike Insert, no company table is queried here. A cid of zero or less stands for a
            // missing company and returns the lookup result, which on this path is not a positive
            // id.
            if (id > 0 || cid <= 0)
                return id;
            return SqlHelper.Insert("insert into jdzj_companystow (cxljdzj_uid,cxljdzj_cid,cxljdzj_comid) values (@uid,@cid,@comid)", new { uid, cid, comid });
        }

        /// <summary>
        /// 取消关注企业
        /// </summary>
        public int DeleteConcernCompanyStow(int uid, int comid)
        {
            // Returns the affected row count. Unfollowing a company that was never followed gives
            // 0.
            return SqlHelper.Execute("delete from jdzj_companystow where cxljdzj_uid=@uid and cxljdzj_comid=@comid", new { uid, comid });
        }
    }
}
