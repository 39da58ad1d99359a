/*
 * xUnit tests for applying to jobs, interviews, resume downloads with ratings, and company views
 * of talent. The static import of Accounts lets Register and Encrypt be called unqualified.
 * Company registers with 1 and posts one job, Seeker registers with 0 and adds one resume, and
 * both parse the new row id from the msg string. Tests pair them and check status codes before and
 * after each state change, so step order matters.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class JobApplyTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        static int St(JObject r) => (int)r["status"];
        static object E(object o) => new { data = Encrypt(o) };

        static (int uid, string token, int job) Company()
        {
            var (uid, token, _) = Register(1);
            // AddReleaseJobV2 gets no uid; the account comes from the token, and msg holds the new
            // job id.
            return (uid, token, int.Parse((string)P("ReleaseJob/AddReleaseJobV2", new { jobname = "会计", content = "c", type = 1 }, token)["msg"]));
        }

        static (int uid, string token, int res) Seeker()
        {
            var (uid, token, _) = Register(0);
            // msg holds the new resume id, which later calls send as resid.
            return (uid, token, int.Parse((string)P("Resume/ByjAddResume", new { uid, name = "李四" }, token)["msg"]));
        }

        [Fact]
        public void SeekerAppliesAndCompanyWorksTheApplication()
        {
            var (cu, ct, job) = Company();
            var (su, st, res) = Seeker();
            var a = new { uid = su, cuid = cu, relid = job, resid = res, type = 1 };
            // The encrypted batch apply without a token returns 30001.
            Assert.Equal(30001, St(P("JobApply/AddJobApplyMoreV2", E(new { uid = su, resid = res, relids = job.ToString() }))));
            int id = int.Parse((string)P("JobApply/AddJobApply", a, st)["msg"]);
            // Sending the same application again returns 30003, and a resume id that does not
            // exist returns 30004.
            Assert.Equal(30003, St(P("JobApply/AddJobApply", a, st)));
            Assert.Equal(30004, St(P("JobApply/AddJobApply", new { uid = su, cuid = cu, relid = job, resid = res + 999, type = 1 }, st)));
            Assert.Equal(30001, St(P("JobApply/GetJobApplyByPage", new { cuid = cu })));
            // The first row's id equals the resume id, not the application id returned above.
            Assert.Equal(res, (int)P("JobApply/GetJobApplyByPage", new { cuid = cu }, ct)["dataList"][0]["id"]);
            Assert.Equal(30001, St(P("JobApply/UpdateJobApplyState", new { id, cuid = cu, state = 2 })));
            Assert.Equal(30001, St(P("ApplyToudi/AddApplyToudiMore", new { id, cuid = cu })));

            // A token from an unrelated company account gets 30002 for this application.
            Assert.Equal(30002, St(P("JobApply/GetJobApplyInfo", new { id }, Register(1).token)));
            Assert.Equal(1, (int)P("JobApply/GetJobApplyInfo", new { id }, ct)["data"]["state"]);
            // After the refusal the company's state-3 count is "1" and the seeker's own list shows
            // state 3.
            Assert.Equal(10001, St(P("ApplyToudi/RefuseApplyToudi", new { id, cuid = cu }, ct)));
            Assert.Equal("1", (string)P("ApplyToudi/GetApplyToudiCount", new { cuid = cu, state = 3 }, ct)["msg"]);
            var mine = P("JobApply/GetJobApplyByPageV2", E(new { uid = su }), st)["dataList"][0];
            Assert.Equal(3, (int)mine["state"]);
            Assert.Equal("会计", (string)mine["jobname"]);
            Assert.Equal(1, (int)P("JobApply/GetJobApplyInfoOfRpo", E(new { relid = job }), ct)["count"]);

            // A uid other than the applicant's removes nothing and returns 30002.
            Assert.Equal(30002, St(P("JobApply/DelJobApply", new { uid = su + 1, ids = id.ToString() }, st)));
            // ids mixes the real id with "x"; the call succeeds and the company's count drops to
            // "0".
            Assert.Equal(10001, St(P("JobApply/DelJobApply", new { uid = su, ids = id + ",x" }, st)));
            Assert.Equal("0", (string)P("JobApply/GetJobApplyCount1", new { }, ct)["msg"]);
        }

        [Fact]
        public void BatchApplyStopsAtTheDailyCompanyLimit()
        {
            var (su, st, res) = Seeker();
            // Builds 51 separate companies, each with one job, so the batch reaches 51 different
            // companies.
            var jobs = Enumerable.Range(0, 51).Select(_ => Company().job).ToArray();
            // msg reports 50 applications; the 51st job is not applied to.
            Assert.Equal("50", (string)P("JobApply/AddJobApplyMore", E(new { uid = su, resid = res, relids = string.Join(",", jobs) }), st)["msg"]);
            var (cu, _, job) = Company();
            // After the batch, one more single application to a new company returns 30008.
            Assert.Equal(30008, St(P("JobApply/AddJobApply", new { uid = su, cuid = cu, relid = job, resid = res, type = 1 }, st)));
        }

        [Fact]
        public void CompanyInvitesSeekerToInterview()
        {
            var (cu, ct, job) = Company();
            var (su, st, res) = Seeker();
            var inv = new { uid = su, cuid = cu, relid = job, resid = res, mstime = "2030-01-01 09:00", address = "一楼" };
            int id = int.Parse((string)P("JobInterview/AddJobInterviewV2", inv, ct)["msg"]);
            // Repeating the same invitation returns 30003, and a job id with no row returns 30002.
            Assert.Equal(30003, St(P("JobInterview/AddJobInterviewV2", inv, ct)));
            Assert.Equal(30002, St(P("JobInterview/AddJobInterview", new { uid = su, cuid = cu, relid = job + 999, mstime = "x" }, ct)));
            Assert.Equal(10001, St(P("JobInterview/UpdateJobInterview", new { id, cuid = cu, mstime = "2030-01-02 09:00" }, ct)));
            // The seeker reads back the time from the update, not the original one.
            Assert.Equal("2030-01-02 09:00", (string)P("JobInterview/GetJobInterview", new { id }, st)["data"]["mstime"]);
            Assert.Equal(10001, St(P("JobInterview/AcceptJobInterview", new { id, uid = su }, st)));
            // Refusing after accepting returns 30002, and the interview keeps state 1.
            Assert.Equal(30002, St(P("JobInterview/RefuseJobInterview", new { id, uid = su }, st)));
            Assert.Equal(1, (int)P("JobInterview/GetJobInterviewList", new { uid = su }, st)["dataList"][0]["state"]);
            Assert.Equal("1", (string)P("ApplyJob/GetApplyJobCount", new { uid = cu }, ct)["msg"]);
        }

        [Fact]
        public void CompanyDownloadsResumeWithQuotaThenPointsAndRatesTheOrder()
        {
            var (cu, ct, _) = Company();
            var (_, _, res) = Seeker();
            var (_, _, res2) = Seeker();
            // A new company reports times 1, that is one download before points are used.
            Assert.Equal(1, (int)P("JobApply/GetDownloadResumeTimesOrIntegral", new { resid = res }, ct)["times"]);
            var order = (string)P("JobApply/AddDownloadResume", new { resid = res }, ct)["msg"];
            // The V2 download of the same resume returns the same order id instead of a new one.
            Assert.Equal(order, (string)P("JobApply/AddDownloadResumeV2", new { resid = res }, ct)["msg"]);
            // With the single download spent, a second resume returns 30003.
            Assert.Equal(30003, St(P("JobApply/AddDownloadResume", new { resid = res2 }, ct)));

            var rate = E(new { uid = cu, orderid = int.Parse(order), score = 5, labels = "1" });
            // A uid that does not own the order returns 30002; the owner succeeds once and a
            // repeat returns 30003.
            Assert.Equal(30002, St(P("OrderPingjia/AddOrderPingjia", E(new { uid = cu + 1, orderid = int.Parse(order), score = 5 }))));
            Assert.Equal(10001, St(P("OrderPingjia/AddOrderPingjia", rate)));
            Assert.Equal(30003, St(P("OrderPingjia/AddOrderPingjia", rate)));
            // The label list must hold exactly 5 entries.
            Assert.Equal(5, ((JArray)P("OrderPingjia/GetPingjiaLabelList", E(new { }))["dataList"]).Count);
        }

        [Fact]
        public void CompanyViewsFollowsTalentAndVideoInterview()
        {
            var (cu, ct, _) = Company();
            var (su, _, res) = Seeker();
            Assert.Equal("李四", (string)P("VResume/GetResumeInfo", new { uid = su, id = res }, ct)["data"]["name"]);
            // Reading the resume without a token returns 30001.
            Assert.Equal(30001, St(P("VResume/GetResumeInfo", new { uid = su, id = res })));

            // The same call toggles: the first adds the resume with msg "1", the second removes it
            // with msg "0".
            Assert.Equal("1", (string)P("CompanyResume/AddOrDelCompanyResume", new { uid = cu, resid = res }, ct)["msg"]);
            Assert.Equal(res, (int)P("CompanyResume/GetCompanyResumeByPage", new { uid = cu }, ct)["dataList"][0]["resid"]);
            Assert.Equal("0", (string)P("CompanyResume/AddOrDelCompanyResume", new { uid = cu, resid = res }, ct)["msg"]);

            // Parameters travel in the query string and no body is sent; the first row echoes the
            // video path.
            Assert.Equal("/v/a.mp4", (string)P($"ShipinMianshi/BackYinShipin?uid={su}&cuid={cu}&video=/v/a.mp4")["dataList"][0]["video"]);
            Assert.Equal(30001, St(P("ShipinMianshi/BackYinShipin")));
        }
    }
}
