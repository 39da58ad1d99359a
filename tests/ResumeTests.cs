/*
 * Covers whole-resume endpoints: creating a resume from the job-intention form, editing, choosing
 * the default, deleting, the resume limit, graduation-season sign-up, search visibility, sharing
 * and RPO sign-up, plus the ShuPin talent-platform posts. Tests register fresh accounts through
 * the statically imported Register and build bodies with Form, so runs do not collide. Enc wraps
 * encrypted payloads in a data field, and Ok asserts status 10001. Steps inside each test depend
 * on their order, for example the default resume is set before the list order is checked.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class ResumeTests
    {
        static int St(JObject r) => (int)r["status"];
        static object Enc(object o) => new { data = Encrypt(o) };
        static void Ok(string path, object body, string token = null) => Assert.Equal(10001, St(Api.Post(path, body, token)));

        /// <summary>
        /// Fills every field the job-intention form needs. Only detailsName varies, which lets a
        /// test search for a resume by a unique job name.
        /// </summary>
        static object Form(int uid, string job) => new { uid, ubname = "张三", sex = 1, birthday = "1998-05", province = 1, city = 2, county = 3, town = 4, quaid = 4, graduationtime = "2020-06", detailsName2 = "文员", jobType1 = 1, jobType2 = 2, detailsName = job };

        /// <summary>A fresh seeker whose first resume comes from the job-intention form.</summary>
        static (int uid, string token, int id) Seeker(string job)
        {
            var (uid, token, _) = Register();
            // The resume id arrives as a string in msg.
            return (uid, token, int.Parse((string)Api.Post("Resume/CreateJobIntention", Form(uid, job), token)["msg"]));
        }

        [Fact]
        public void SeekerEditsSetsDefaultAndDeletesResumes()
        {
            var (uid, t, id) = Seeker("出纳");
            // The form sends no wtid, yet the new resume reads back wtid 8, so a value is filled
            // in on creation.
            Assert.Equal(8, (int)Api.Post("Resume/GetSelectJobIntention", new { uid, id })["data"]["wtid"]);
            Ok("Resume/EditResumeName", new { uid, id, name = "我的简历" }, t);
            Ok("Resume/EditResume", new { uid, id, detailsName2 = "文员", detailsName = "会计", jnid = 7, jobid1 = 1, jobid2 = 3, sheng = 1, shi = 2, wtid = 4 }, t);
            Ok("Resume/EditResumeGoalScore", new { uid, id, goalScore = "5000-8000" }, t);
            Ok("Resume/EditResumefj", new { uid, id, fujian = "/upload/cv.pdf" }, t);
            Assert.Equal("/upload/cv.pdf", (string)Api.Post("Resume/GetResumefujian", new { uid, id })["fujian"]);
            // ByjAddResume makes a second resume. Once it is made the default it comes first in
            // GetResumeList, ahead of the older one, whose job and salary edits are checked at
            // index 1.
            var id2 = int.Parse((string)Api.Post("Resume/ByjAddResume", new { uid, name = "第二份" }, t)["msg"]);
            Ok("Resume/EditResumeSetDefault", new { uid, id = id2 }, t);
            var list = (JArray)Api.Post("Resume/GetResumeList", new { uid }, t)["dataList"];
            Assert.Equal(new[] { id2, id }, list.Select(x => (int)x["id"]));
            Assert.Equal(("会计", "5000-8000"), ((string)list[1]["detailsName"], (string)list[1]["goalScore"]));
            // Deleting the same id again gives 30002, as does renaming with a uid that does not
            // own the resume. Listing without a token gives 30001.
            Ok("Resume/DelResume", new { uid, id }, t);
            Assert.Equal(30002, St(Api.Post("Resume/DelResume", new { uid, id }, t)));
            Assert.Equal(30002, St(Api.Post("Resume/EditResumeName", new { uid = uid + 1, id = id2, name = "x" }, t)));
            Assert.Equal(30001, St(Api.Post("Resume/GetResumeList", new { uid })));
        }

        [Fact]
        public void CreatingResumesNeedsBasicInfoAndStopsAtTheLimit()
        {
            var (uid0, t0, _) = Register();
            // A registered user with no basic info gets 30002 from CreateResume, and the
            // job-intention form sent without a token gets 30001.
            Assert.Equal(30002, St(Api.Post("Resume/CreateResume", new { uid = uid0, name = "x" }, t0)));
            Assert.Equal(30001, St(Api.Post("Resume/CreateJobIntention", Form(uid0, "四"))));
            var (uid, t, id) = Seeker("行政");
            // The form resume, BelronexAddResume and ByjAddResume bring the seeker to the limit
            // named in the asserted message. A fourth job-intention resume is then refused with
            // 30015, and the Byj path is refused with 30013.
            Ok("Resume/BelronexAddResume", new { uid, id }, t);
            Ok("Resume/ByjAddResume", new { uid, name = "三" }, t);
            var r = Api.Post("Resume/CreateJobIntention", Form(uid, "四"), t);
            Assert.Equal(30015, St(r));
            Assert.Equal("最多只能创建3个简历", (string)r["msg"]);
            Assert.Equal(30013, St(Api.Post("Resume/ByjCreateJobIntention", Form(uid, "四"), t)));
            Ok("Resume/DelResume", new { uid, id }, t);
            // After the first resume is deleted, the default rid reported by UserBasicInfo equals
            // the first remaining resume in the list.
            Assert.Equal((int)Api.Post("Resume/GetResumeList", new { uid }, t)["dataList"][0]["id"], (int)Api.Post("UserBasicInfo/GetResumeDefaultInfo", new { uid }, t)["data"]["rid"]);
        }

        [Fact]
        public void GraduationSeasonSignUpKeepsSchoolData()
        {
            var (uid, t, _) = Register();
            var form = JObject.FromObject(new { uid, ubname = "李四", sex = 0, birthday = "2003-01", province = 1, city = 2, quaid = 5, gaoxiaoid = 7, proId = 8, banjiId = "3班", xuehaoId = "20200017", graduationtime = "2030-06", jobType1 = 1, jobType2 = 2, detailsName = "实习生", siteid = 3 });
            // The form carries gaoxiaoid, proId, banjiId and xuehaoId. The new resume id returns
            // in msg and reads back with the same xuehaoId and a wtid of 2.
            var id = int.Parse((string)Api.Post("Resume/ByjAddBasicInfo", form, t)["msg"]);
            var d = Api.Post("Resume/ByjGetSelectJobIntention", new { uid, id })["data"];
            Assert.Equal(("20200017", 2), ((string)d["xuehaoId"], (int)d["wtid"]));
            Ok("Resume/ByjEditResume", new { uid, id, name = "春招", jnid = 7, wtid = 2, sheng = 1, shi = 2, zhen = 3, xiang = 4 }, t);
            // Resending the form with only xuehaoId changed is refused with 30018. An id 100000
            // past this one gives 30002.
            form["xuehaoId"] = "A1";
            Assert.Equal(30018, St(Api.Post("Resume/ByjAddBasicInfo", form, t)));
            Assert.Equal(30002, St(Api.Post("Resume/ByjGetSelectJobIntention", new { uid, id = id + 100000 })));
        }

        [Fact]
        public void SearchAndHomepageListsShowOnlyPublicResumes()
        {
            // A fresh mobile makes the job unique, so the keyword search returns this resume
            // first.
            var job = "岗" + NewMobile();
            var (uid, t, id) = Seeker(job);
            Assert.Equal(id, (int)Api.Post("Resume/GetResumeByPageV2", Enc(new { keyword = job }))["dataList"][0]["id"]);
            var (cid, ct, _) = Register(1);
            // Once the seeker blacklists the new company, that company's token gets 30002 from the
            // same search. State 1 then hides the resume from anonymous search as well.
            Ok("Xianzhi/AddBlackList", new { uid, cid }, t);
            Assert.Equal(30002, St(Api.Post("Resume/GetResumeByPageV2", Enc(new { keyword = job }), ct)));
            Ok("Resume/EditResumeState", new { uid, id, state = 1 }, t);
            Assert.Equal(30002, St(Api.Post("Resume/GetResumeByPageV2", Enc(new { keyword = job }))));
            // A different uid gets canView 0, and state 3 is refused with 30001.
            Assert.Equal(0, (int)Api.Post("Resume/GetResumeButtonState", Enc(new { uid = uid + 1, id }))["canView"]);
            Assert.Equal(30001, St(Api.Post("Resume/EditResumeState", new { uid, id, state = 3 }, t)));
        }

        [Fact]
        public void SeekerSharesAndSetsRefreshStateAndSignsUpWithAnRpo()
        {
            var (_, t, id) = Seeker("销售");
            var (rpo, rt, _) = Register();
            // The share title is built from the form's name and the resume's job.
            Assert.Equal("张三的简历：销售", (string)Api.Post("Resume/GetFenxiangResume", Enc(new { id }), t)["title"]);
            Ok("Resume/SetResumeRefreshState", Enc(new { id, refreshstate = 1 }), t);
            // Another account's token cannot change the refresh state (30002). The owner's value
            // of 1 reads back anonymously.
            Assert.Equal(30002, St(Api.Post("Resume/SetResumeRefreshState", Enc(new { id, refreshstate = 1 }), rt)));
            Assert.Equal(1, (int)Api.Post("Resume/GetResumeState", new { id })["refreshstate"]);
            // After the seeker signs up with the rpo account, that account's paged list shows this
            // resume first.
            Ok("Resume/AddUserOfRpoV1", Enc(new { rpouid = rpo }), t);
            Assert.Equal(id, (int)Api.Post("Resume/GetMyResumeListByPageOfRpoV1", Enc(new { page = 1 }), rt)["dataList"][0]["id"]);
        }

        [Fact]
        public void TalentPlatformPublishesEditsAndDeletesByPassword()
        {
            // ShuPin calls take no token. The pwd set at publish is what later gates login and
            // delete. The id is taken from the first row of page 1, so the test relies on the new
            // post being listed first.
            var sp = new { name = "会计", num = 2, coname = "某公司", lxr = "王", phone = "13800000000", email = "a@b.com", sheng = 1, shi = 2, xian = 3, jie = 4, address = "路1号", des = "要求", jsdata = "2027-01-01", pwd = "pw1" };
            Ok("ShuPin/AddShuPin", sp);
            var id = (int)Api.Post("ShuPin/GetShuPinListByPage", new { page = 1 })["dataList"][0]["id"];
            // The date is sent as jsdata and read back as jsdate.
            Assert.Equal("2027-01-01", (string)Api.Post("ShuPin/GetShuPinInfo", new { id })["data"]["jsdate"]);
            Ok("ShuPin/ShuPinLogin", new { id, pwd = "pw1" });
            Assert.Equal(30002, St(Api.Post("ShuPin/ShuPinLogin", new { id, pwd = "no" })));
            // The edit resends the whole post with the id added and des changed.
            var e = JObject.FromObject(sp);
            e["id"] = id;
            e["des"] = "新要求";
            Ok("ShuPin/EditShuPin", e);
            Assert.Equal(30002, St(Api.Post("ShuPin/DelShuPin", new { id, pwd = "no" })));
            Ok("ShuPin/DelShuPin", new { id, pwd = "pw1" });
            Assert.Equal(30002, St(Api.Post("ShuPin/GetShuPinInfo", new { id })));
        }
    }
}
