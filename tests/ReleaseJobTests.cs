/*
 * Drives the ReleaseJob, ReleaseJobTemp and ReleaseJobEmail endpoints through Api.Post and checks
 * the status codes and fields each call returns. Every test registers its own account with
 * Accounts.Register(1), usually through Company, which also posts one job and returns its id, so
 * tests share no rows. Steps inside a test depend on their order: a job must exist before it is
 * edited, taken offline or deleted, and the address id from AddCompanyAddress is what
 * EditReleaseJobV3 accepts. Bodies for the Rpo endpoints go through E, which encrypts the object
 * into a single data field.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ReleaseJobTests
    {
        /// <summary>
        /// Prefixes the controller route and forwards the body and token. Passing a null token is
        /// how the tests make an anonymous call, and several assertions use that to prove a login
        /// is required.
        /// </summary>
        static JObject P(string path, object body = null, string token = null) => Api.Post("ReleaseJob/" + path, body, token);
        /// <summary>
        /// Wraps the encrypted form of o in an object with one data property, the shape the Rpo
        /// endpoints expect. Sending a raw string in data instead is expected to give 30001.
        /// </summary>
        static object E(object o) => new { data = Accounts.Encrypt(o) };
        /// <summary>
        /// Collects the id of every row in dataList so membership can be checked with Contains. It
        /// throws if the response has no dataList.
        /// </summary>
        static int[] Ids(JToken r) => r["dataList"].Select(x => (int)x["id"]).ToArray();

        /// <summary>
        /// Registers a type-1 account and posts one type-1 job with coordinates. The new job id
        /// comes back as a string in msg, hence int.Parse. The default name is reused across tests,
        /// and each fresh account is expected to accept it.
        /// </summary>
        static (int uid, string token, int id) Company(string name = "Java工程师")
        {
            var (uid, token, _) = Accounts.Register(1);
            var r = P("AddReleaseJobV2", new { jobname = name, content = "写代码", lng = 116.4, lat = 39.9, type = 1 }, token);
            Assert.Equal(10001, (int)r["status"]);
            return (uid, token, int.Parse((string)r["msg"]));
        }

        [Fact]
        public void CompanyPostsAndEditsJobThatSeekersThenRead()
        {
            var (uid, token, id) = Company();
            // On the same account, AddReleaseJobV2 refuses a repeated name and CheckReleaseJobName
            // flags it, while the older AddReleaseJob accepts it. This account therefore ends up
            // with two jobs, which GetJobCount confirms at the end.
            Assert.Equal("职位名称已存在", (string)P("AddReleaseJobV2", new { jobname = "Java工程师", content = "x" }, token)["msg"]);
            Assert.Equal("职位名称已存在", (string)P("CheckReleaseJobName", new { jobname = "Java工程师" }, token)["msg"]);
            Assert.Equal(10001, (int)P("AddReleaseJob", new { jobname = "Java工程师", content = "v1 不查重" }, token)["status"]);
            Assert.Equal(30001, (int)P("AddReleaseJob", new { jobname = "", content = "x" }, token)["status"]);

            var addr = int.Parse((string)P("AddCompanyAddress", new { address = "东城区1号", lng = 116.41, lat = 39.91 }, token)["msg"]);
            // Address id 9999 is not one of this company's addresses, so EditReleaseJobV3 returns
            // 30003. The real address id then succeeds, and its text appears on the job.
            Assert.Equal(30003, (int)P("EditReleaseJobV3", new { id, jobname = "高级Java", content = "c", addressid = 9999 }, token)["status"]);
            Assert.Equal(10001, (int)P("EditReleaseJobV3", new { id, jobname = "高级Java", content = "c", addressid = addr }, token)["status"]);

            // Read without a token. hits of 1 means this is the first counted view, so adding
            // another read of the job before this one would change the expected number.
            var job = P("GetJobInfo2", new { id })["data"];
            Assert.Equal("高级Java", (string)job["jobname"]);
            Assert.Equal("东城区1号", (string)job["address"]);
            Assert.Equal(1, (int)job["hits"]);
            Assert.Contains(id, Ids(P("GetJobListByPage", new { uid })));
            // Two jobs: the one Company posted and the duplicate-name one that AddReleaseJob
            // accepted. The count arrives as a string in msg.
            Assert.Equal("2", (string)P("GetJobCount", new { uid })["msg"]);
        }

        [Fact]
        public void OfflineAndDeletedJobsLeaveTheSeekerLists()
        {
            var (uid, token, id) = Company();
            // Without a token the state change is refused with 30001. With the owner's token,
            // state 0 succeeds. After that the company has nothing in GetJobListByPage (30001) or
            // HasReleaseJob (30002), and one job is counted as offline.
            Assert.Equal(30001, (int)P("UpdateJobState", new { relids = id.ToString(), state = 0 })["status"]);
            Assert.Equal(10001, (int)P("UpdateJobState", new { relids = id.ToString(), state = 0 }, token)["status"]);
            Assert.Equal(30001, (int)P("GetJobListByPage", new { uid })["status"]);
            Assert.Equal(30002, (int)P("HasReleaseJob", new { uid })["status"]);
            Assert.Equal(1, (int)P("GetIndexTongji", new { }, token)["data"]["offlinecount"]);

            // A second company cannot delete this job (30003). Once the owner deletes it,
            // GetJobInfo answers 30002.
            var (_, other, _) = Accounts.Register(1);
            Assert.Equal(30003, (int)P("DelJob", new { id }, other)["status"]);
            Assert.Equal(10001, (int)P("DelJob", new { id }, token)["status"]);
            Assert.Equal(30002, (int)P("GetJobInfo", new { id })["status"]);
        }

        [Fact]
        public void WorkAddressesBelongToTheirCompany()
        {
            var (_, token, _) = Company();
            // The new address id is kept as the msg string and sent back unchanged. The edit is
            // read back from the first list row, since this address is the only one.
            var addr = (string)P("AddCompanyAddress", new { address = "莲池区2号" }, token)["msg"];
            Assert.Equal(30001, (int)P("AddCompanyAddress", new { address = "" }, token)["status"]);
            Assert.Equal(10001, (int)P("EditCompanyAddress", new { id = addr, address = "莲池区3号" }, token)["status"]);
            Assert.Equal("莲池区3号", (string)P("GetCompanyAddressList", null, token)["dataList"][0]["address"]);
            // Deletion is checked against the owning token. Another account gets 30002, the owner
            // succeeds, and the emptied list then answers 30001.
            var (_, other, _) = Accounts.Register(1);
            Assert.Equal(30002, (int)P("DelCompanyAddress", new { id = addr }, other)["status"]);
            Assert.Equal(10001, (int)P("DelCompanyAddress", new { id = addr }, token)["status"]);
            Assert.Equal(30001, (int)P("GetCompanyAddressList", null, token)["status"]);
        }

        [Fact]
        public void PromotionalPicturesAndTemplatesComeFromTheDatabase()
        {
            // No rows are created here, so these titles must already be the first rows the two
            // endpoints return.
            Assert.Equal("办公环境", (string)P("GetCompanyPic")["dataList"][0]["title"]);
            Assert.Equal("急聘模板", (string)P("GetCompanyPicV2")["dataList"][0]["title"]);
        }

        [Fact]
        public void PinnedJobsLeadTheRpoFeedAndRefreshTouchesOnlineJobs()
        {
            // A fresh mobile makes the job name unique, so the keyword feed matches only this job.
            var name = "置顶" + Accounts.NewMobile();
            var (_, token, id) = Company(name);
            Assert.Equal(30001, (int)P("SetReleaseJobRpo", new { data = "bad" }, token)["status"]);
            Assert.Equal(10001, (int)P("SetReleaseJobRpo", E(new { id, istop = 1 }), token)["status"]);
            Assert.Equal(1, (int)P("GetReleaseJobRpoInfo", E(new { id }), token)["data"]["istop"]);
            // The pinned job is returned in topList while count reads 0, so pinned rows are
            // reported apart from the ordinary count.
            var feed = P("GetResumeTjJobListByPageOfRpo", E(new { keyword = name }));
            Assert.Equal(id, (int)feed["topList"][0]["id"]);
            Assert.Equal(0, (int)feed["count"]);
            // The one-click refresh reports 1, the single online job this new account has.
            Assert.Equal(1, (int)P("ReleaseJobRefreshOfOneClick", null, token)["count"]);
        }

        [Fact]
        public void NearbyPartTimeAndForwardedJobs()
        {
            var (uid, token, _) = Accounts.Register(1);
            // The type 2 job with isfx 1 is placed at 100.001, 20.001. Its id arrives as a string
            // in msg and is parsed where needed.
            var fx = (string)P("AddReleaseJob", new { jobname = "兼职", content = "c", type = 2, isfx = 1, lng = 100.001, lat = 20.001 }, token)["msg"];
            // The box runs from 99.9 to 100.1 and from 19.9 to 20.1, so it contains the job.
            // Without the lng1 to lat2 corners, the call is refused with 30001.
            Assert.Contains(int.Parse(fx), Ids(P("GetJobListByLocation", new { lng = 100, lat = 20, lng1 = 99.9, lat1 = 19.9, lng2 = 100.1, lat2 = 20.1 })));
            Assert.Equal(30001, (int)P("GetJobListByLocation", new { lng = 100, lat = 20 })["status"]);
            Assert.Contains(int.Parse(fx), Ids(P("GetJianzhiJobListByPage", new { })));
            Assert.Equal(30001, (int)P("GetJobListByPage2", new { uid })["status"]);
            // The first call's result is ignored. After the second call fxnum is 2, so each
            // GetFxJobFxInfoV1 call adds one.
            P("GetFxJobFxInfoV1", new { id = fx });
            Assert.Equal(2, (int)P("GetFxJobFxInfoV1", new { id = fx })["data"]["fxnum"]);
        }

        [Fact]
        public void AutoPushTempRowsAndPinNoticeEmails()
        {
            // Builds routes such as ReleaseJobTemp/AddReleaseJobTemp from a verb and returns only
            // the status.
            int T(string a, object b) => (int)Api.Post("ReleaseJobTemp/" + a + "ReleaseJobTemp", b)["status"];
            // One fixed jobid is used to add, edit, read back, delete and then confirm the absence
            // (30002) of a temp row. An add body without a jobid is refused with 30001.
            Assert.Equal(10001, T("Add", new { jobid = 777001, type = 2 }));
            Assert.Equal(10001, T("Edit", new { jobid = 777001, refreshTime = "2030-01-01 10:00:00" }));
            JObject G() => Api.Post("ReleaseJobTemp/GetReleaseJobTempInfo", new { jobid = 777001 });
            Assert.Equal("2030-01-01 10:00:00", (string)G()["data"]["refreshTime"]);
            Assert.Equal(10001, T("Del", new { jobid = 777001 }));
            Assert.Equal(30002, (int)G()["status"]);
            Assert.Equal(30001, T("Add", new { type = 2 }));

            var token = Accounts.Register(1).token;
            // The email routes use a fresh type-1 account's token. Adding the same address twice
            // gives 30002, and a malformed address gives 30001.
            JObject M(string a, object b) => Api.Post("ReleaseJobEmail/" + a + "ReleaseJobEmail", b, token);
            var id = (int)M("Add", new { email = "hr@a.com" })["id"];
            Assert.Equal(30002, (int)M("Add", new { email = "hr@a.com" })["status"]);
            Assert.Equal(30001, (int)M("Add", new { email = "bad" })["status"]);
            Assert.Equal(10001, (int)M("Del", new { id })["status"]);
        }
    }
}
