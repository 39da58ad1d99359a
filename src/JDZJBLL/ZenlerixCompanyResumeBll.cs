/*
 * Tracks which resumes an enterprise account follows, stored as uid–resid pairs in
 * jdzj_companyresume. The paged list joins to jdzj_resume and leaves out deleted resumes, AddOrDel
 * toggles the pair, and Exist reports whether the pair is present. Results come back in msg as
 * well as in count and dataList.
 */
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 企业关注的人才（企业 uid 关注简历 resid）
    /// </summary>
    public class ZenlerixCompanyResumeBll
    {
        private static ResumeResult2 Ret(int status, string msg)
        {
            return new ResumeResult2 { status = status, msg = msg };
        }

        /// <summary>
        /// 关注的人才分页列表（未删除的简历，最近关注在前）
        /// </summary>
        public ResumeResult2 GetListByPage(zenlerixCompanyResume item)
        {
            if (item == null || item.uid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Missing paging values default to page 1 and 10 per page. Page 2 with pagesize 10
            // gives skip 10.
            int page = item.page <= 0 ? 1 : item.page, pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            const string from = " from jdzj_companyresume f join jdzj_resume r on r.cxljdzj_id=f.cxljdzj_resid and r.cxljdzj_isdel=0 where f.cxljdzj_uid=@uid";
            var args = new { item.uid, skip = (page - 1) * pagesize, take = pagesize };
            // The count uses the same join, so followed resumes that were deleted are not counted.
            // A zero total ends with 30002 before the page query runs.
            int count = SqlHelper.ScalarInt("select count(*)" + from, args);
            if (count <= 0)
            {
                return Ret(30002, "未查到数据");
            }
            var r = Ret(10001, "ok");
            r.count = count;
            // The resume owner's uid is aliased as cxljdzj_ruid. A page past the end still returns
            // 10001 with the total and an empty list.
            r.dataList = SqlHelper.GetList<zenlerixCompanyResume>("select f.*,r.cxljdzj_uid as cxljdzj_ruid,r.cxljdzj_name,r.cxljdzj_detailsName" + from + " order by f.cxljdzj_id desc limit @skip,@take", args);
            return r;
        }

        /// <summary>
        /// 关注的人才分页列表v2
        /// </summary>
        public ResumeResult2 GetListByPageV2(zenlerixCompanyResume item)
        {
            return GetListByPage(item);
        }

        /// <summary>
        /// 关注或取消关注：msg 为 1 已关注、0 已取消
        /// </summary>
        public ResumeResult2 AddOrDel(zenlerixCompanyResume item)
        {
            if (item == null || item.uid <= 0 || item.resid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Deleting first makes the call a toggle: if a pair was removed, the answer is "0" and
            // no insert follows.
            if (SqlHelper.Execute("delete from jdzj_companyresume where cxljdzj_uid=@uid and cxljdzj_resid=@resid", new { item.uid, item.resid }) > 0)
            {
                return Ret(10001, "0");
            }
            // Only a resume that exists and is not deleted can be followed.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_resume where cxljdzj_id=@resid and cxljdzj_isdel=0", new { item.resid }) <= 0)
            {
                return Ret(30002, "简历不存在");
            }
            SqlHelper.Insert("insert into jdzj_companyresume (cxljdzj_uid,cxljdzj_resid) values (@uid,@resid)", new { item.uid, item.resid });
            return Ret(10001, "1");
        }

        /// <summary>
        /// 是否已关注：msg 为 1 或 0
        /// </summary>
        public ResumeResult2 Exist(zenlerixCompanyResume item)
        {
            if (item == null || item.uid <= 0 || item.resid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // msg carries the matching pair count as text, so "0" means not followed.
            return Ret(10001, SqlHelper.ScalarInt("select count(*) from jdzj_companyresume where cxljdzj_uid=@uid and cxljdzj_resid=@resid", new { item.uid, item.resid }).ToString());
        }
    }
}
