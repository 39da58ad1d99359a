/*
 * Exercises the campus-recruiting endpoints end to end over HTTP, with fresh accounts from
 * Accounts.Register in every test. P posts plain JSON, E posts the value AES-encrypted as the data
 * field, S reads the status code, and Titles collects the title of each dataList entry. Steps run
 * in order and later ones rely on earlier ones: new ids come back in msg, sometimes as a string
 * that is parsed, and feed later calls. Permission checks are placed before and after the state
 * changes they depend on.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class CampusTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        static JObject E(string path, object o, string token = null) => Api.Post(path, new { data = Accounts.Encrypt(o) }, token);
        static int S(JObject r) => (int)r["status"];
        static string[] Titles(JObject r) => r["dataList"].Select(x => (string)x["title"]).ToArray();

        [Fact]
        public void StudentsBrowseCampusRecruitingAndUniversityFairs()
        {
            var (_, c, _) = Accounts.Register(1);
            // The new id comes back in msg as a number; the unknown id 999999 below is expected to
            // give 30002.
            int id = (int)E("News/AddOrEditMyXiaozhao", new { title = "P12专场校招", endtime = "2099-01-01" }, c)["msg"];
            Assert.Contains("P12专场校招", Titles(P("NewsArea/GetqiyexiaozhaoListByPage", new { keyword = "P12" })));
            Assert.Equal("P12专场校招", (string)P("NewsArea/GetXiaozhaoInfo", new { id })["data"]["title"]);
            Assert.Equal(30002, S(P("NewsArea/GetXiaozhaoInfo", new { id = 999999 })));
            // University 1's fairs are not created in this test; the expected lists each name
            // exactly one fair, so any other fair for university 1 would break them.
            Assert.Equal(new[] { "北京大学2027届毕业生双选会" }, Titles(P("NewsArea/ByjGetGaoxiaoShuangxuanhuiJqzphListByPage", new { id = 1 })));
            Assert.Equal(new[] { "北京大学2020届毕业生双选会" }, Titles(P("NewsArea/ByjGetGaoxiaoShuangxuanhuiWqzphListByPage", new { id = 1 })));
            // With no id in the body this list answers 30001, not an empty 30002.
            Assert.Equal(30001, S(P("NewsArea/ByjGetGaoxiaoQiyexiaozhaoListByPage", new { })));
        }

        [Fact]
        public void CompaniesRegisterForFairAndOrganiserDecidesThenStudentsApply()
        {
            var (_, school, _) = Accounts.Register(1);
            var (_, com, _) = Accounts.Register(1);
            var (_, stu, _) = Accounts.Register();
            // The school and the company both register as type 1; the fair belongs to the token
            // that creates it, and only the school token may list and decide its sign-ups below.
            int fair = (int)E("News/AddShuangxuanhui", new { title = "P12双选会", starttime = "2099-09-01 09:00" }, school)["msg"];
            int job = int.Parse((string)P("ReleaseJob/AddReleaseJobV2", new { jobname = "校招测试", content = "x", type = 1 }, com)["msg"]);
            // Sign-up takes the fair id, a comma list of job ids (one here) and a contact; a
            // repeat answers msg 已报名 instead of adding a row, and an unknown fair answers 30002.
            Assert.Equal(10001, S(P("NewsBaoming/AddNewsBaoming", new { sxhid = fair, jobids = job.ToString(), lxr = "王" }, com)));
            Assert.Equal("已报名", (string)P("NewsBaoming/AddNewsBaoming", new { sxhid = fair }, com)["msg"]);
            Assert.Equal(30002, S(P("NewsBaoming/AddNewsBaoming", new { sxhid = 999999 }, com)));
            Assert.Equal(30002, S(E("NewsBaoming/GetBaomingCompanyListByPage", new { sxhid = fair }, com)));
            int bid = (int)E("NewsBaoming/GetBaomingCompanyListByPage", new { sxhid = fair }, school)["dataList"][0]["id"];
            // These 30002 answers rest on the order: the school's SetBaomingState comes after
            // them, and once it has run with state 1 the public list shows the company's contact
            // and the student may apply to its job.
            Assert.Equal(30002, S(E("NewsBaoming/GetBaomingShuangxuanhuiListByPage", new { sxhid = fair })));
            Assert.Equal(30002, S(E("NewsBaoming/SetBaomingState", new { id = bid, state = 1 }, com)));
            Assert.Equal(30002, S(P("XiaozhaoJobApply/AddXiaozhaoJobApply", new { type = 0, nid = fair, jobid = job }, stu)));
            Assert.Equal(10001, S(E("NewsBaoming/SetBaomingState", new { id = bid, state = 1 }, school)));
            Assert.Equal("王", (string)E("NewsBaoming/GetBaomingShuangxuanhuiListByPage", new { sxhid = fair })["dataList"][0]["lxr"]);

            Assert.Equal("校招测试", (string)P("Xuanjianghui/GetXiaozhaoJobList", new { type = 0, nid = fair }, stu)["dataList"][0]["jobname"]);
            // job + 1 is not among the job ids signed up for this fair, so the apply is refused
            // with 30002.
            Assert.Equal(30002, S(P("XiaozhaoJobApply/AddXiaozhaoJobApply", new { type = 0, nid = fair, jobid = job + 1 }, stu)));
            // content travels with the application and is what the company reads in its resume
            // list; a second apply to the same job answers msg 已投递.
            Assert.Equal(10001, S(P("XiaozhaoJobApply/AddXiaozhaoJobApply", new { type = 0, nid = fair, jobid = job, content = "投诉:未回复" }, stu)));
            Assert.Equal("已投递", (string)P("XiaozhaoJobApply/AddXiaozhaoJobApply", new { type = 0, nid = fair, jobid = job }, stu)["msg"]);
            Assert.Equal("投诉:未回复", (string)E("XiaozhaoJobApply/GetXiaozhaoResumeListByPage", new { type = 0, nid = fair }, com)["dataList"][0]["content"]);
            // The student's list holds only this one application, so deleting it empties the list
            // and the next call answers 30002.
            int aid = (int)E("XiaozhaoJobApply/GetGerenToudiList", new { }, stu)["dataList"][0]["id"];
            Assert.Equal(10001, S(E("XiaozhaoJobApply/GerenDelete", new { id = aid }, stu)));
            Assert.Equal(30002, S(E("XiaozhaoJobApply/GetGerenToudiList", new { }, stu)));
        }

        [Fact]
        public void OrganisersPublishPresentationsWithVipLimitAndSignUpSwitch()
        {
            var (_, a, _) = Accounts.Register(1);
            var (_, b, _) = Accounts.Register(1);
            // Both organisers are fresh accounts: a's create through AddOrEditMyXuanjianghui is
            // refused with 30002, while b creates through AddOrEditXuanjianghui with type 1 and
            // university 2, and that id is used for every later step.
            Assert.Equal(30002, S(E("Xuanjianghui/AddOrEditMyXuanjianghui", new { title = "非VIP新宣讲" }, a)));
            int id = (int)E("Xuanjianghui/AddOrEditXuanjianghui", new { title = "P12双选会", type = 1, gxid = 2 }, b)["msg"];
            Assert.Contains("P12双选会", Titles(E("Xuanjianghui/GetListByPage", new { type = 1, keyword = "P12" })));
            // Only the creator may switch status: a gets 30002, b succeeds, and the public
            // GetxuanjianghuiInfos still answers afterwards, with status 0.
            Assert.Equal(30002, S(E("Xuanjianghui/EditStatus", new { id, status = 0 }, a)));
            Assert.Equal(10001, S(E("Xuanjianghui/EditStatus", new { id, status = 0 }, b)));
            Assert.Equal(0, (int)P("Xuanjianghui/GetxuanjianghuiInfos", new { id })["data"]["status"]);
            Assert.Equal(30002, S(E("Xuanjianghui/GetMyXuanjianghuiInfo", new { id }, a)));
            // Saving with state 0 hides the item from GetXuanjianghuiInfo (30002), while the
            // owner's own list still shows it under its new title; status 0 above did not hide it
            // from GetxuanjianghuiInfos.
            Assert.Equal(10001, S(E("Xuanjianghui/AddOrEditMyXuanjianghui", new { id, title = "P12草稿", state = 0 }, b)));
            Assert.Equal(30002, S(E("Xuanjianghui/GetXuanjianghuiInfo", new { id })));
            Assert.Equal("P12草稿", (string)E("Xuanjianghui/GetMyXuanjianghuiListByPage", new { }, b)["dataList"][0]["title"]);
            Assert.Equal(10001, S(E("Xuanjianghui/DelMyXuanjianghui", new { id }, b)));
        }

        [Fact]
        public void SchoolKeepsUniversityDataAndStudentsFindAlumniAndRecordJobs()
        {
            var (_, school, _) = Accounts.Register(1);
            // A fresh school account answers 30002 here until AddOrEditGaoxiao and the contact
            // edit have run; the new university id comes back in msg as a string.
            Assert.Equal(30002, S(E("Gaoxiao/IsHasFinishedGaoxiao", new { }, school)));
            int gx = int.Parse((string)E("Gaoxiao/AddOrEditGaoxiao", new { name = "P12学院", province = "河北", city = "廊坊", lxid = 5 }, school)["msg"]);
            // Without a token the contact edit is refused with 30002, not 30001.
            Assert.Equal(30002, S(E("Gaoxiao/EditGaoxiaoContactInfo", new { lxr = "无令牌" })));
            Assert.Equal(10001, S(E("Gaoxiao/EditGaoxiaoContactInfo", new { lxr = "李老师", phone = "0316" }, school)));
            Assert.Equal(10001, S(E("Gaoxiao/IsHasFinishedGaoxiao", new { }, school)));
            Assert.Equal("李老师", (string)E("Gaoxiao/GetGaoxiaoContactInfo", new { id = gx })["data"]["lxr"]);

            // Two students of the new university are placed at lat 39.9 with lng 120.0 and 116.3;
            // near[i] keeps their uids by index.
            var near = new int[2];
            foreach (var (i, lng) in new[] { (0, "120.0"), (1, "116.3") })
            {
                var (u, t, _) = Accounts.Register();
                near[i] = u;
                P("UserBasicInfo/ByjUpdateBasicInfo", new { uid = u, name = "周", sex = 1, birthday = "1998-01-01", provinceJZ = 2, cityJZ = 3, quaId = 4, gaoxiaoid = gx, proId = 1, banjiId = "1", xuehaoId = "1", graduationTime = "2024-06" }, t);
                P("UserBasicInfo/UpdateUserZuobiao", new { uid = u, lng, lat = "39.9" }, t);
            }
            // From lng 119.9 the first student is 0.1 degrees away and the second 3.6, so the
            // nearest-first list must be exactly [near[0], near[1]]; Assert.Equal compares the
            // sequence in order, and the university is new, so no other alumni appear.
            Assert.Equal(near, P("Fujin/GetXiaoyouListByPage", new { gaoxiaoid = gx, lng = 119.9, lat = 39.9 })["dataList"].Select(x => (int)x["uid"]));

            var (sid, stu, _) = Accounts.Register();
            // With no job record yet the answer is 30002; after two AddJiuye calls GetJiuyeInfo is
            // expected to give the second one.
            Assert.Equal(30002, S(E("Jiuye/GetJiuyeInfo", new { uid = sid })));
            E("Jiuye/AddJiuye", new { company = "甲公司" }, stu);
            E("Jiuye/AddJiuye", new { company = "乙公司", job = "工程师" }, stu);
            Assert.Equal("乙公司", (string)E("Jiuye/GetJiuyeInfo", new { uid = sid })["data"]["company"]);
        }
    }
}
