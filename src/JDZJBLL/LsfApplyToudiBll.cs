/*
 * Wraps application actions in ApplyToudiResult, with 30001 for bad input, 10001 for success, and
 * the payload often carried as text in msg. Adding an application checks the resume, finds the
 * posting's owner and delegates to LsfJobApplyBll.Insert. Accept, refuse and no-interest all go
 * through SetState. The list call reuses the count call, and both share the Where filter, in which
 * a zero uid, cuid or state drops that condition.
 */
using JDZJDAL;
using JDZJModel;

namespace JDZJBLL
{
    /// <summary>
    /// 投递反馈（投递表 jdzj_jobapply；state：0 未查看 1 已查看 2 合适 3 不合适 4 无意向）
    /// </summary>
    public class LsfApplyToudiBll
    {
        /// <summary>
        /// 个人 uid 的投递，或企业 cuid 收到的投递（state 为 0 时不限状态）
        /// </summary>
        private const string Where = " where (@uid=0 or a.cxljdzj_uid=@uid) and (@cuid=0 or a.cxljdzj_cuid=@cuid) and (@state=0 or a.cxljdzj_state=@state)";

        /// <summary>
        /// Builds a result with no count or list; every early return uses it.
        /// </summary>
        private static ApplyToudiResult Ret(int status, string msg)
        {
            return new ApplyToudiResult { status = status, msg = msg };
        }

        /// <summary>
        /// 投递职位 relid，msg 为新 id
        /// </summary>
        public ApplyToudiResult AddApplyToudi(lsfApplyToudi item)
        {
            if (item == null || item.uid <= 0 || item.relid <= 0 || item.resid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            if (new LsfResumeBll().GetSelect(item.uid, item.resid) == null)
            {
                return Ret(30004, "简历不存在");
            }
            // The receiving company is the owner of posting relid, read from the database rather
            // than taken from the request.
            int cuid = SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_releasejob where cxljdzj_id=@relid", new { item.relid });
            string msg;
            // Insert is given state 1 and zeros for the remaining flags; a non-positive id means
            // failure, with the reason in msg.
            int id = new LsfJobApplyBll().Insert(item.uid, cuid, item.relid, item.resid, 1, 0, 0, 0, out msg);
            // On success msg carries the new id as text, for example "57".
            return id > 0 ? Ret(10001, id.ToString()) : Ret(30003, msg);
        }

        /// <summary>
        /// 企业把投递标记为无意向
        /// </summary>
        public ApplyToudiResult AddApplyToudiMore(lsfApplyToudi item)
        {
            return SetState(item, 4);
        }

        /// <summary>
        /// 个人是否已投递职位 relid：msg 为投递 id，未投递为 0
        /// </summary>
        public ApplyToudiResult ExistApplyToudi(lsfApplyToudi item)
        {
            if (item == null || item.uid <= 0 || item.relid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // The id comes back as text in msg, so callers must parse it back to an int.
            return Ret(10001, new LsfJobApply().GetTop1Id(0, item.relid, item.uid).ToString());
        }

        /// <summary>
        /// 个人是否已投递过企业 cuid：msg 为投递数
        /// </summary>
        public ApplyToudiResult ExistApplyToudi2(lsfApplyToudi item)
        {
            if (item == null || item.uid <= 0 || item.cuid <= 0)
            {
                return Ret(30001, "参数有误");
            }
            // Counts applications across all of the company's postings, not for one job.
            return Ret(10001, SqlHelper.ScalarInt("select count(*) from jdzj_jobapply where cxljdzj_uid=@uid and cxljdzj_cuid=@cuid", new { item.uid, item.cuid }).ToString());
        }

        /// <summary>
        /// 企业接受投递（合适）
        /// </summary>
        public ApplyToudiResult AcceptApplyToudi(lsfApplyToudi item)
        {
            return SetState(item, 2);
        }

        /// <summary>
        /// 企业拒绝投递（不合适）
        /// </summary>
        public ApplyToudiResult RefuseApplyToudi(lsfApplyToudi item)
        {
            return SetState(item, 3);
        }

        private static ApplyToudiResult SetState(lsfApplyToudi item, int state)
        {
            // Only id, cuid and the new state are passed on; a null item gets 30001 without
            // touching the database.
            var r = item == null ? new Result { status = 30001, msg = "参数有误" } : new LsfJobApplyBll().UpdateJobApplyState(new lsfJobApply { id = item.id, cuid = item.cuid, state = state });
            return Ret(r.status, r.msg);
        }

        /// <summary>
        /// 投递列表
        /// </summary>
        public ApplyToudiResult GetApplyToudiListByPage(lsfApplyToudi item)
        {
            // Validation and counting come from GetApplyToudiCount, so a failing status such as
            // 30001 is returned unchanged.
            var r = GetApplyToudiCount(item);
            // A zero count becomes 30002 here, so callers get "no data" rather than an empty list.
            if (r.status == 10001 && r.msg == "0")
            {
                return Ret(30002, "未查到数据");
            }
            // A null item stops at the count call's 30001, so item.page is never read on null.
            if (r.status == 10001)
            {
                // msg holds the count as text from the count call; it is parsed into count and
                // then replaced by ok.
                r.count = int.Parse(r.msg);
                r.msg = "ok";
                // Defaults are page 1 and size 10; page 3 with size 10 gives skip 20.
                int page = item.page <= 0 ? 1 : item.page, pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
                // The same uid, cuid and state values feed Where here and in the count, so the
                // total and the page agree.
                r.dataList = SqlHelper.GetList<lsfJobApply>(LsfJobApplyBll.Sel + Where + " order by a.cxljdzj_id desc limit @skip,@take", new { item.uid, item.cuid, item.state, skip = (page - 1) * pagesize, take = pagesize });
            }
            return r;
        }

        /// <summary>
        /// 投递数：msg 为条数
        /// </summary>
        public ApplyToudiResult GetApplyToudiCount(lsfApplyToudi item)
        {
            // At least one of uid or cuid must be positive; with both at zero, the Where filter
            // would match every application.
            if (item == null || (item.uid <= 0 && item.cuid <= 0))
            {
                return Ret(30001, "参数有误");
            }
            // Example: uid 0, cuid 8 and state 2 count company 8's applications marked suitable;
            // state 0 would count every state.
            return Ret(10001, SqlHelper.ScalarInt("select count(*) from jdzj_jobapply a" + Where, new { item.uid, item.cuid, item.state }).ToString());
        }
    }
}
