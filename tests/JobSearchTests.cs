/*
 * xUnit tests for search, the job dictionary, one-click job seeking, subscriptions, saved jobs,
 * follows and company views of a running HTTP API. Company registers an account with a random
 * name, posts one job in city 4 and finds the company row id through the company search, so
 * keyword searches in each test match only that test's rows. The other expected values come from
 * fixed rows in the database. Each test checks status codes or msg strings before and after the
 * changes it makes.
 */
using System;
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class JobSearchTests
    {
        static JObject P(string p, object b = null, string t = null) => Api.Post(p, b, t);
        static int S(JObject r) => (int)r["status"];

        static (int uid, string token, int comid, int jobid, string name) Company()
        {
            var (uid, token, _) = Accounts.Register(1);
            // The name is 岗 plus the first 8 hex digits of a new Guid, so it stays unique between
            // runs.
            var name = "岗" + Guid.NewGuid().ToString("N").Substring(0, 8);
            P("Company/EditComInfo", new { uid, name = "公司" + name }, token);
            var jobid = int.Parse((string)P("ReleaseJob/AddReleaseJobV2", new { jobname = name, content = "c", type = 1, city = 4 }, token)["msg"]);
            // The company id differs from the uid; it is taken from the first search hit for the
            // new name.
            var comid = (int)P("Search/CompanySearch", new { keyword = "公司" + name })["dataList"][0]["id"];
            return (uid, token, comid, jobid, name);
        }

        [Fact]
        public void SeekerSearchesSiteAndJobDictionary()
        {
            var c = Company();
            var job = P("Search/JobSearch", new { keyword = c.name })["dataList"][0];
            Assert.Equal(c.jobid, (int)job["id"]);
            // The job hit's name field holds the company name, not the job name.
            Assert.Equal("公司" + c.name, (string)job["name"]);
            var all = P("Search/MultipleSearch", new { keyword = c.name });
            // The combined search for the unique name returns exactly one job row and then one
            // company row.
            Assert.Equal(new[] { "job", "company" }, all["dataList"].Select(x => (string)x["kind"]).ToArray());
            // An empty keyword returns 30001.
            Assert.Equal(30001, S(P("Search/NewsSearch", new { keyword = "" })));

            Assert.All(P("Job/GetJobList", new { pid = 3, jianzhi = 1 })["dataList"], x => Assert.Equal(1, (int)x["jianzhi"]));
            // The hot list must hold exactly 4 jobs, and pagesize 50 lets the new job appear among
            // the newest.
            Assert.Equal(4, P("Job/GetHotJobList")["dataList"].Count());
            Assert.Contains(c.jobid, P("Job/GetComListOfZuixinzhaopin", new { pagesize = 50 })["dataList"].Select(x => (int)x["id"]));
        }

        [Fact]
        public void OneClickJobSeekingAppliesToMatchingJobs()
        {
            JObject O(string a, object b, string t = null) => P("OnebuttonJob/" + a, b, t);
            var c = Company();
            var (uid, token, _) = Accounts.Register();
            // jobName is a comma list; only its second entry matches the new job's name.
            var add = new { uid, jobId = "4", jobName = "无关," + c.name, areaId = "4", areaName = "北京市", moneyName = "10k" };
            // Without a token the add returns 30001; with it, msg holds the new record id.
            Assert.Equal(30001, S(O("OnebuttonJobAdd", add)));
            var id = int.Parse((string)O("OnebuttonJobAdd", add, token)["msg"]);

            // The company sees a recommendation whose relid is the new job.
            var tj = O("GetOnebuttonJobTjListByPage", new { comuid = c.uid })["dataList"][0];
            Assert.Equal(c.jobid, (int)tj["relid"]);
            // Only the company's token may mark the recommendation as looked at; the seeker's
            // returns 30001.
            Assert.Equal(30001, S(O("OnebuttonJobTjLook", new { objtId = (int)tj["id"] }, token)));
            Assert.Equal(10001, S(O("OnebuttonJobTjLook", new { objtId = (int)tj["id"] }, c.token)));

            Assert.Equal(10001, S(O("CloseOnebuttonJob", new { uid, id }, token)));
            // After closing, no open record remains, so the read returns 30001 until it is
            // reopened.
            Assert.Equal(30001, S(O("GetOpenOnebuttonJob", new { uid }, token)));
            Assert.Equal(10001, S(O("OnebuttonJobReOpen", new { uid, id }, token)));
            // ids mixes the real id with "x"; after removal the company's recommendation list
            // returns 30001.
            Assert.Equal(10001, S(O("OnebuttonJobRemove", new { uid, ids = id + ",x" }, token)));
            Assert.Equal(30001, S(O("GetOnebuttonJobTjListByPage", new { comuid = c.uid })));
        }

        [Fact]
        public void SeekerSubscribesToJobs()
        {
            var (uid, token, _) = Accounts.Register();
            var sub = new { type1 = 1, type2 = 4, shi = 4, keywords = "Java" };
            // No uid is sent; the token names the owner, and the same subscription sent again
            // returns 30002.
            var id = int.Parse((string)P("DingYue/AddDingyue", sub, token)["msg"]);
            Assert.Equal(30002, S(P("DingYue/AddDingyue", sub, token)));
            Assert.Equal("1", (string)P("DingYue/GetDingyueCount", new { uid })["msg"]);
            var row = P("VDingyue/GetDingyueList", new { uid })["dataList"][0];
            // Dictionary ids type2 4 and shi 4 are turned into names by fixed rows.
            Assert.Equal("Java开发工程师|北京市", row["type2Name"] + "|" + row["shiName"]);
            // Another account's token cannot delete the subscription and gets 30002.
            Assert.Equal(30002, S(P("DingYue/DelDingyue", new { id }, Accounts.Register().token)));
            Assert.Equal(10001, S(P("DingYue/DelDingyue", new { id }, token)));
        }

        [Fact]
        public void SeekerSavesJobsAndFollowsCompanies()
        {
            JObject J(string a, object b, string t = null) => P("JobStow/" + a, b, t);
            var c = Company();
            var (uid, token, _) = Accounts.Register();
            // Before saving, the check returns 10002.
            Assert.Equal(10002, S(J("PersonalIsHasStowJob", new { uid, relid = c.jobid })));
            Assert.Equal(10001, S(J("PersonalStowJob", new { uid, cuid = c.uid, relid = c.jobid }, token)));
            Assert.Equal("1", (string)P("StowJob/GetStowCount", new { uid }, token)["msg"]);
            // Deleting through UserJob removes the saved job, so the cancel after it finds nothing
            // and returns 30002.
            Assert.Equal(10001, S(P("UserJob/UserJobDelete", new { uid, jid = c.jobid }, token)));
            Assert.Equal(30002, S(J("PersonalStowJobCancel", new { uid, relid = c.jobid }, token)));

            // An unknown company id returns 30002.
            Assert.Equal(30002, S(J("GetConcernCompanyStow", new { uid, comid = 999999 }, token)));
            Assert.Equal(10001, S(J("GetConcernCompanyStow", new { uid, comid = c.comid }, token)));
            // jobCount is 1 because Company posts exactly one job.
            Assert.Equal(1, (int)P("StowJob/GetConcernCompanyStowList", new { uid }, token)["dataList"][0]["jobCount"]);
            Assert.Equal(10001, S(J("CancelConcernCompanyStow", new { uid, comid = c.comid }, token)));
            Assert.Equal("0", (string)P("StowJob/GetCompanyStowCount", new { uid }, token)["msg"]);
        }

        [Fact]
        public void UsersFollowUsersAndJobFairs()
        {
            JObject G(string a, object b, string t = null) => P("Guanzhu/" + a, b, t);
            var (a, token, _) = Accounts.Register();
            var (b, _, _) = Accounts.Register();
            // The same call toggles the follow, and its msg text tells which way it went.
            Assert.Equal("关注成功", (string)G("AddOrCancelGuanzhu", new { uid = a, gzuid = b }, token)["msg"]);
            Assert.Equal(b, (int)G("ByjUserGuanzhuListByPage", new { uid = a }, token)["dataList"][0]["gzuid"]);
            Assert.Equal(a, (int)G("ByjUserFensiListByPage", new { uid = b })["dataList"][0]["uid"]);
            Assert.Equal("取消关注成功", (string)G("AddOrCancelGuanzhu", new { uid = a, gzuid = b }, token)["msg"]);
            // An unknown user id returns 30003.
            Assert.Equal(30003, S(G("AddOrCancelGuanzhu", new { uid = a, gzuid = 999999 }, token)));

            var glID = (int)P("Search/JobFairSearch", new { keyword = "秋季大型招聘会" })["dataList"][0]["id"];
            var fair = new { uid = a, gzType = 1, glID };
            // Without a token the fair follow returns 30001.
            Assert.Equal(30001, S(G("AddGuanzhuZhaopinhui", fair)));
            Assert.Equal(10001, S(G("AddGuanzhuZhaopinhui", fair, token)));
            Assert.Equal(glID, (int)G("GetUserShuangxuanhuiListByPage", new { uid = a })["dataList"][0]["id"]);
            // Once the fair is followed, the existence check returns 30004.
            Assert.Equal(30004, S(G("ExistZhaopinhui", fair)));
            // guanzhuCount is 0: the user follow was cancelled above and the fair follow does not
            // count here.
            Assert.Equal(0, (int)P("UserBasicInfo/GetByjHomeUserInfo", new { uid = a }, token)["guanzhuCount"]);
            Assert.Equal(10001, S(G("DelGuanzhuZhaopinhui", fair, token)));
        }

        [Fact]
        public void CompanyViewFavouritesAndWelfareTags()
        {
            var c = Company();
            Assert.Equal("公司" + c.name, (string)P("VCom/GetVComInfo", new { id = c.comid })["data"]["name"]);
            var fav = P("Collection/GetCollectionList", new { ypid = 1, px = 1, lan = 1, pageSize = 10 })["dataList"];
            // Two favourite paths come back in this fixed order.
            Assert.Equal(new[] { "/about", "/job" }, fav.Select(x => (string)x["collection"]).ToArray());

            // Adding the same tag twice returns 30002, and another company's token cannot delete
            // it.
            var id = (int)P("JobWelfare/AddJobWelfare", new { name = "弹性工作" }, c.token)["id"];
            Assert.Equal(30002, S(P("JobWelfare/AddJobWelfare", new { name = "弹性工作" }, c.token)));
            Assert.Equal(30002, S(P("JobWelfare/DelJobWelfare", new { id }, Accounts.Register(1).token)));
            Assert.Equal(10001, S(P("JobWelfare/DelJobWelfare", new { id }, c.token)));
        }
    }
}
