/*
 * Covers job applications from both sides. A job seeker applies singly or in batches under a daily
 * company limit, and can list or delete applications. A company lists received applications,
 * changes their state, and pays for resume downloads with a daily quota or with integral. Sel and
 * Page are shared with the interview code, and Page counts over a wrapped query before fetching a
 * limited page. Several methods take the current user from LsfUserVipBll.LoginUid and filter by
 * it. The V2 methods forward unchanged to the first versions.
 */
using System.Collections.Generic;
using System.Configuration;
using JDZJDAL;
using JDZJModel;
using LsfComm;

namespace JDZJBLL
{
    /// <summary>
    /// 职位投递（jobid 为职位 relid；state：0 未查看 1 已查看 2 合适 3 不合适 4 无意向）
    /// </summary>
    public class LsfJobApplyBll
    {
        /// <summary>
        /// 投递与职位、企业、简历名称
        /// </summary>
        internal const string Sel = "select a.*,a.cxljdzj_jobid as cxljdzj_relid,j.cxljdzj_jobname,c.cxljdzj_name as cxljdzj_comname,r.cxljdzj_name,r.cxljdzj_detailsName from jdzj_jobapply a left join jdzj_releasejob j on j.cxljdzj_id=a.cxljdzj_jobid left join jdzj_company c on c.cxljdzj_uid=a.cxljdzj_cuid left join jdzj_resume r on r.cxljdzj_id=a.cxljdzj_resid";

        /// <summary>
        /// 分页列表：sql 不含 limit，args 中加入 skip、take
        /// </summary>
        internal static Dictionary<string, object> Page<T>(string sql, Dictionary<string, object> args, int page, int pagesize) where T : new()
        {
            // Example: page 0 and pagesize 0 become page 1 of 10, while page 3 with pagesize 20
            // gives skip 40.
            page = page <= 0 ? 1 : page;
            pagesize = pagesize <= 0 ? 10 : pagesize;
            // Wrapping the query as a derived table lets any select be counted, including ones
            // with joins or subqueries. A count of 0 returns 30002 without running the page query.
            int count = SqlHelper.ScalarInt("select count(*) from (" + sql + ") t", args);
            if (count <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // skip and take are added to the caller's dictionary, so the call changes that
            // dictionary.
            args["skip"] = (page - 1) * pagesize;
            args["take"] = pagesize;
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["count"] = count;
            r["dataList"] = SqlHelper.GetList<T>(sql + " limit @skip,@take", args);
            return r;
        }

        /// <summary>
        /// 今天主动投递过的公司数
        /// </summary>
        public int GetTodayZhudongToudiCount(int uid)
        {
            return SqlHelper.ScalarInt("select count(distinct cxljdzj_cuid) from jdzj_jobapply where cxljdzj_uid=@uid and cxljdzj_addtime>=curdate()", new { uid });
        }

        /// <summary>
        /// 投递：职位须属于企业 cuid，同一职位不重复投递；返回新 id，失败返回 0 并给出原因
        /// </summary>
        public int Insert(int uid, int cuid, int relid, int resid, int type, int ly, int wstype, int tjUid, out string msg)
        {
            msg = "";
            // The job must exist and belong to cuid; otherwise the method returns 0 with 职位不存在.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_releasejob where cxljdzj_id=@relid and cxljdzj_uid=@cuid", new { relid, cuid }) <= 0)
            {
                msg = "职位不存在";
                return 0;
            }
            // Any positive id returned by LsfJobApply.GetTop1Id for this company, job and user
            // counts as an earlier application.
            if (new LsfJobApply().GetTop1Id(cuid, relid, uid) > 0)
            {
                msg = "已投递过该职位";
                return 0;
            }
            return SqlHelper.Insert("insert into jdzj_jobapply (cxljdzj_uid,cxljdzj_cuid,cxljdzj_jobid,cxljdzj_resid,cxljdzj_type,cxljdzj_ly,cxljdzj_wstype,cxljdzj_tjUid) values (@uid,@cuid,@relid,@resid,@type,@ly,@wstype,@tjUid)",
                new { uid, cuid, relid, resid, type, ly, wstype, tjUid });
        }

        /// <summary>
        /// 批量投递（relids 逗号分隔），受每天投递公司数限制；msg 为成功条数
        /// </summary>
        public Result AddJobApplyMore(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<ParaJobApply>(item.data);
            if (p == null || p.uid <= 0 || p.resid <= 0 || string.IsNullOrEmpty(p.relids))
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            if (new LsfResumeBll().GetSelect(p.uid, p.resid) == null)
            {
                return new Result { status = 30004, msg = "简历不存在" };
            }
            // A missing or non-numeric maxToudiCountOfDay gives 0, and then every relid is
            // skipped.
            int max = dataConversion.FormateInt(ConfigurationManager.AppSettings["maxToudiCountOfDay"], 0);
            int n = 0;
            // Each relid is handled on its own. An unknown job or a reached limit skips it, and a
            // failed Insert shows only in the final count.
            foreach (var s in p.relids.Split(','))
            {
                int relid = dataConversion.FormateInt(s, 0);
                int cuid = SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_releasejob where cxljdzj_id=@relid", new { relid });
                // The daily count is read again for each relid, so inserts earlier in the loop
                // count toward it. It counts distinct companies: with max 2 after applying to
                // companies A and B today, a further job at A is still skipped.
                if (cuid <= 0 || GetTodayZhudongToudiCount(p.uid) >= max)
                {
                    continue;
                }
                string msg;
                // A type of 0 or less is stored as 1. The reason text from Insert is discarded.
                if (Insert(p.uid, cuid, relid, p.resid, p.type <= 0 ? 1 : p.type, p.ly, p.wstype, p.tjUid, out msg) > 0)
                {
                    n++;
                }
            }
            // msg holds the number of successful applications, for example "2". Zero successes
            // give 30003.
            return n > 0 ? new Result { status = 10001, msg = n.ToString() } : new Result { status = 30003, msg = "投递失败" };
        }

        /// <summary>
        /// 批量投递v2
        /// </summary>
        public Result AddJobApplyMoreV2(ParaEncrypt item)
        {
            return AddJobApplyMore(item);
        }

        /// <summary>
        /// 求职者删除自己的投递（ids 为逗号分隔的 id）
        /// </summary>
        public int Delete(int uid, string ids)
        {
            // find_in_set matches whole comma-separated items, so ids "3,7" deletes 3 and 7 but
            // not 37. The uid condition limits deletion to the caller's own rows. The method
            // returns the affected row count.
            return SqlHelper.Execute("delete from jdzj_jobapply where cxljdzj_uid=@uid and find_in_set(cxljdzj_id,@ids)", new { uid, ids });
        }

        /// <summary>
        /// 企业收到的投递简历（relid 为 0 时不限职位）
        /// </summary>
        public ResumeResult2 GetListByPage(lsfJobApply item)
        {
            if (item == null || item.cuid <= 0)
            {
                return new ResumeResult2 { status = 30001, msg = "参数有误" };
            }
            int page = item.page <= 0 ? 1 : item.page, pagesize = item.pagesize <= 0 ? 10 : item.pagesize;
            // Returns the resume rows, not the application rows, newest application first. A relid
            // of 0 lists applications to every job of the company.
            var list = SqlHelper.GetList<lsfResume>("select r.* from jdzj_jobapply a join jdzj_resume r on r.cxljdzj_id=a.cxljdzj_resid where a.cxljdzj_cuid=@cuid and (@relid=0 or a.cxljdzj_jobid=@relid) order by a.cxljdzj_id desc limit @skip,@take",
                new { item.cuid, item.relid, skip = (page - 1) * pagesize, take = pagesize });
            if (list.Count == 0)
            {
                return new ResumeResult2 { status = 30002, msg = "未查到数据" };
            }
            return new ResumeResult2 { status = 10001, msg = "ok", dataList = list };
        }

        /// <summary>
        /// 求职者的投递记录（含职位、企业与状态）
        /// </summary>
        public Dictionary<string, object> GetListByPageV2(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<lsfJobApply>(item.data);
            if (p == null || p.uid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Only the applicant's own rows are paged, newest first.
            return Page<lsfJobApply>(Sel + " where a.cxljdzj_uid=@uid order by a.cxljdzj_id desc", new Dictionary<string, object> { { "uid", p.uid } }, p.page, p.pagesize);
        }

        /// <summary>
        /// 投递详情（投递者或企业本人可看），企业打开时标为已查看
        /// </summary>
        public Dictionary<string, object> GetJobApplyInfo(lsfJobApply item)
        {
            int me = LsfUserVipBll.LoginUid();
            // The row is found only when the logged-in user is its applicant or its company;
            // otherwise the result is 30002.
            var m = item == null ? null : SqlHelper.GetModel<lsfJobApply>(Sel + " where a.cxljdzj_id=@id and (a.cxljdzj_uid=@me or a.cxljdzj_cuid=@me)", new { item.id, me });
            if (m == null)
            {
                return LsfUserBasicInfoBll.Ret(30002, "未查到数据");
            }
            // Only the company side marks an unviewed (state 0) application as viewed, both in the
            // table and in the returned model. The applicant opening it changes nothing.
            if (m.cuid == me && m.state == 0)
            {
                SqlHelper.Execute("update jdzj_jobapply set cxljdzj_state=1 where cxljdzj_id=@id", new { m.id });
                m.state = 1;
            }
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            r["data"] = m;
            return r;
        }

        /// <summary>
        /// 企业修改投递状态（1 已查看 2 合适 3 不合适 4 无意向）
        /// </summary>
        public Result UpdateJobApplyState(lsfJobApply item)
        {
            // States outside 1 to 4 are refused, so an application cannot be set back to 0 here.
            if (item == null || item.id <= 0 || item.cuid <= 0 || item.state < 1 || item.state > 4)
            {
                return new Result { status = 30001, msg = "参数有误" };
            }
            // Matching on cuid keeps a company to its own applications. No matching row gives
            // 30002.
            int n = SqlHelper.Execute("update jdzj_jobapply set cxljdzj_state=@state where cxljdzj_id=@id and cxljdzj_cuid=@cuid", new { item.state, item.id, item.cuid });
            return n > 0 ? new Result { status = 10001, msg = "ok" } : new Result { status = 30002, msg = "投递不存在" };
        }

        /// <summary>
        /// 企业下载简历：是否已下载、今天剩余次数（会员卡每天可下载份数减今天已用次数）、积分余额与每份积分价格
        /// </summary>
        private static Dictionary<string, object> Quota(int uid, int resid)
        {
            // The quota comes from the user's membership when its enddate is in the future.
            // Otherwise, including when no uservip row exists, it comes from the lowest-id level-0
            // vip row of the user's type.
            int downnum = SqlHelper.ScalarInt("select v.cxljdzj_downnum from jdzj_user u left join jdzj_uservip uv on uv.cxljdzj_uid=u.cxljdzj_id join jdzj_vip v on v.cxljdzj_id=(case when uv.cxljdzj_enddate>now() then uv.cxljdzj_vipid else (select min(cxljdzj_id) from jdzj_vip where cxljdzj_level=0 and cxljdzj_type=u.cxljdzj_type) end) where u.cxljdzj_id=@uid", new { uid });
            // Only today's quota-paid downloads (paytype 1) use up the daily allowance;
            // integral-paid downloads do not.
            int used = SqlHelper.ScalarInt("select count(*) from jdzj_downloadresume where cxljdzj_uid=@uid and cxljdzj_paytype=1 and cxljdzj_addtime>=curdate()", new { uid });
            var product = LsfUserVipBll.Product("resume");
            var r = LsfUserBasicInfoBll.Ret(10001, "ok");
            // isdown is the id of an earlier download of this resume by this user, from any date.
            // AddDownloadResume treats a value of 0 or less as not yet downloaded.
            r["isdown"] = SqlHelper.ScalarInt("select cxljdzj_id from jdzj_downloadresume where cxljdzj_uid=@uid and cxljdzj_resid=@resid limit 1", new { uid, resid });
            // Example: downnum 5 with used 2 leaves 3, and used 6 gives 0 rather than a negative
            // number.
            r["times"] = downnum > used ? downnum - used : 0;
            r["integral"] = LsfUserVipBll.Balance(uid, 1);
            // With no resume product found, the price is 0, which AddDownloadResume treats as
            // having no integral option.
            r["price"] = product == null ? 0 : product.integral;
            return r;
        }

        /// <summary>
        /// 下载查看简历，获取剩余次数或积分数
        /// </summary>
        public Dictionary<string, object> GetDownloadResumeTimesOrIntegral(lsfJobApply item)
        {
            if (item == null || item.resid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            return Quota(LsfUserVipBll.LoginUid(), item.resid);
        }

        /// <summary>
        /// 下载查看简历，获取剩余次数或积分数V2
        /// </summary>
        public Dictionary<string, object> GetDownloadResumeTimesOrIntegralV2(lsfJobApply item)
        {
            return GetDownloadResumeTimesOrIntegral(item);
        }

        /// <summary>
        /// 下载简历：已下载的直接返回；先用次数，再扣积分；msg 为下载记录（订单）id
        /// </summary>
        public Dictionary<string, object> AddDownloadResume(lsfJobApply item)
        {
            if (item == null || item.resid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Deleted resumes (isdel not 0) count as missing.
            if (SqlHelper.ScalarInt("select count(*) from jdzj_resume where cxljdzj_id=@resid and cxljdzj_isdel=0", new { item.resid }) <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30002, "简历不存在");
            }
            int uid = LsfUserVipBll.LoginUid();
            var q = Quota(uid, item.resid);
            // A resume this user has already downloaded returns its existing record id without
            // using quota or integral.
            int id = (int)q["isdown"];
            if (id <= 0)
            {
                int price = (int)q["price"];
                // Quota is used before integral. A quota download is stored with paytype 1 and num
                // 1, and an integral download with paytype 2 and num equal to the price.
                if ((int)q["times"] > 0)
                {
                    id = SqlHelper.Insert("insert into jdzj_downloadresume (cxljdzj_uid,cxljdzj_resid,cxljdzj_paytype,cxljdzj_num) values (@uid,@resid,1,1)", new { uid, item.resid });
                }
                else if (price > 0 && LsfUserVipBll.Spend(uid, 1, price, "下载简历"))
                {
                    // The record is written only after LsfUserVipBll.Spend reports success. A
                    // failed spend falls through to 30003.
                    id = SqlHelper.Insert("insert into jdzj_downloadresume (cxljdzj_uid,cxljdzj_resid,cxljdzj_paytype,cxljdzj_num) values (@uid,@resid,2,@price)", new { uid, item.resid, price });
                }
                else
                {
                    return LsfUserBasicInfoBll.Ret(30003, "下载次数与积分不足");
                }
            }
            // msg carries the download record id.
            return LsfUserBasicInfoBll.Ret(10001, id.ToString());
        }

        /// <summary>
        /// 下载查看简历V2
        /// </summary>
        public Dictionary<string, object> AddDownloadResumeV2(lsfJobApply item)
        {
            return AddDownloadResume(item);
        }

        /// <summary>
        /// RPO：本企业的职位及各职位的投递数
        /// </summary>
        public Dictionary<string, object> GetJobApplyJobListByPageOfRpo(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<lsfJobApply>(item.data);
            if (p == null)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // Lists the logged-in company's jobs with a per-job application count from a
            // correlated subquery. The payload supplies only page and pagesize.
            return Page<lsfJobApply>("select j.cxljdzj_id as cxljdzj_relid,j.cxljdzj_uid as cxljdzj_cuid,j.cxljdzj_jobname,(select count(*) from jdzj_jobapply a where a.cxljdzj_jobid=j.cxljdzj_id) as cxljdzj_applycount from jdzj_releasejob j where j.cxljdzj_uid=@uid order by j.cxljdzj_id desc",
                new Dictionary<string, object> { { "uid", LsfUserVipBll.LoginUid() } }, p.page, p.pagesize);
        }

        /// <summary>
        /// RPO：本企业某职位收到的投递
        /// </summary>
        public Dictionary<string, object> GetJobApplyInfoOfRpo(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<lsfJobApply>(item.data);
            if (p == null || p.relid <= 0)
            {
                return LsfUserBasicInfoBll.Ret(30001, "参数有误");
            }
            // The company id is the logged-in user, so the payload's relid shows applications only
            // when they were sent to this company.
            return Page<lsfJobApply>(Sel + " where a.cxljdzj_jobid=@relid and a.cxljdzj_cuid=@uid order by a.cxljdzj_id desc",
                new Dictionary<string, object> { { "relid", p.relid }, { "uid", LsfUserVipBll.LoginUid() } }, p.page, p.pagesize);
        }

        /// <summary>
        /// 企业收到的投递总数
        /// </summary>
        public int GetJobApplyCount1(int cuid)
        {
            // Counts every application to the company, whatever its state.
            return SqlHelper.ScalarInt("select count(*) from jdzj_jobapply where cxljdzj_cuid=@cuid", new { cuid });
        }
    }
}
