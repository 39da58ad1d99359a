/*
 * Exercises the per-section resume endpoints (Lan, ProSkill, Proj, School, Certi, education and
 * work experience). It builds each route from a controller prefix plus an action name and posts
 * JSON bodies through Api.Post. Each test first creates a seeker and resume with Seeker, then adds
 * section rows to that resume. With stamps uid, resid and id onto every body, so one field object
 * serves both add and update. Byj variants work on the resume made by ByjAddResume, and a seeker
 * without one gets 30008 from the Byj add.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ResumeSectionTests
    {
        static int S(JObject r) => (int)r["status"];
        static JObject P(string path, object body, string token = null) => Api.Post(path, body, token);

        /// <summary>
        /// Registers a seeker and creates its first resume. It uses ByjAddResume when byj is true
        /// and the full job-intention form otherwise. Both paths return the resume id as a string
        /// in msg.
        /// </summary>
        static (int uid, string token, int resid) Seeker(bool byj = false)
        {
            var (uid, token, _) = Accounts.Register();
            var r = byj ? P("Resume/ByjAddResume", new { uid, name = "双选会" }, token)
                : P("Resume/CreateJobIntention", new { uid, ubname = "张三", sex = 1, birthday = "1998-05", province = 1, city = 2, county = 3, town = 4, quaid = 4, graduationtime = "2020-06", detailsName2 = "文员", jobType1 = 1, jobType2 = 2, detailsName = "会计" }, token);
            return (uid, token, int.Parse((string)r["msg"]));
        }

        /// <summary>
        /// Copies o into a JObject and overwrites uid, resid and id. id defaults to 0 for adds,
        /// while updates pass the row id that the add returned.
        /// </summary>
        static JObject With(object o, int uid, int resid, int id = 0)
        {
            var j = JObject.FromObject(o);
            j["uid"] = uid; j["resid"] = resid; j["id"] = id;
            return j;
        }

        /// <summary>
        /// Each row gives a part name, its add fields as JSON, one field to change and its new
        /// value. The prefix becomes Resume{part}/ and every action embeds the part, so "Lan"
        /// yields ResumeLan/AddResumeLan and ResumeLan/GetResumeLanInfo.
        /// </summary>
        [Theory]
        [InlineData("Lan", "{lanid:2,quaid:3}", "quaid", "4")]
        [InlineData("ProSkill", "{name:'Excel',degree:'熟练'}", "degree", "精通")]
        [InlineData("Proj", "{date1:'2021-01',date2:'2021-06',name:'ERP',remark:'上线'}", "remark", "验收")]
        [InlineData("School", "{type:'社团',name:'学生会',remark:'干事'}", "remark", "部长")]
        [InlineData("Certi", "{type:'财会',name:'初级会计',remark:'2019'}", "name", "中级会计")]
        public void SectionEntriesListOpenAddUpdateDelete(string part, string fields, string key, string v)
        {
            var (uid, t, resid) = Seeker();
            var c = "Resume" + part + "/";
            var f = JObject.Parse(fields);
            // f is changed only after the add, so the update body differs in that one key, and the
            // Info read proves the change was saved.
            var id = int.Parse((string)P(c + "AddResume" + part, With(f, uid, resid), t)["msg"]);
            f[key] = v;
            Assert.Equal(10001, S(P(c + "UpdateResume" + part, With(f, uid, resid, id), t)));
            Assert.Equal(v, (string)P(c + "GetResume" + part + "Info", new { uid, id })["data"][key]);
            // Single shows the resume holds just this entry. After the delete, the Info lookup
            // answers 30002.
            Assert.Single((JArray)P(c + "GetResume" + part + "List", new { uid, resid })["dataList"]);
            Assert.Equal(10001, S(P(c + "DelResume" + part, new { uid, id }, t)));
            Assert.Equal(30002, S(P(c + "GetResume" + part + "Info", new { uid, id })));
        }

        static object Edu(string school) => new { date1 = "2016-09", date2 = "2020-06", school, proid = 3, proName2 = "会计", quaid = 5 };
        static object Exp(string job, int tradeid = 3) => new { date1 = "2020-07", date2 = "2022-01", coname = "某公司", tradeid, job, des = "记账" };

        [Fact]
        public void EducationAndWorkEditsBumpTheResume()
        {
            var (uid, t, resid) = Seeker();
            // The add is sent with resid 0, yet the stored row carries the seeker's resume id, so
            // the edu add attaches the row to the resume by itself. The list read needs the token
            // and gives 30001 without it.
            var id = int.Parse((string)P("ResumeEdu/AddResumeEdus", With(Edu("师大"), uid, 0), t)["msg"]);
            Assert.Equal(resid, (int)P("ResumeEdu/GetResumeEduInfo", new { uid, id }, t)["data"]["resid"]);
            Assert.Equal(10001, S(P("ResumeEdu/UpdateResumeEdus", With(Edu("北师大"), uid, resid, id), t)));
            Assert.Equal("北师大", (string)P("ResumeEdu/GetResumeEduList", new { uid }, t)["dataList"][0]["school"]);
            Assert.Equal(30001, S(P("ResumeEdu/GetResumeEduList", new { uid })));
            // InsertWorkExperience returns the new id in msg. After the delete, the list for this
            // resume answers 30002.
            var x = int.Parse((string)P("ResumeJobExp/InsertWorkExperience", With(Exp("会计"), uid, resid), t)["msg"]);
            Assert.Equal(10001, S(P("ResumeJobExp/UpdateResumeJobExps", With(Exp("主管"), uid, resid, x), t)));
            Assert.Equal("主管", (string)P("ResumeJobExp/GetResumeJobExpInfo", new { uid, id = x })["data"]["job"]);
            Assert.Equal(10001, S(P("ResumeJobExp/DelResumeJobExps", new { uid, id = x }, t)));
            Assert.Equal(30002, S(P("ResumeJobExp/GetResumeJobExpList", new { uid, resid })));
        }

        [Fact]
        public void GraduationSeasonEntriesStayOnTheByjResume()
        {
            var (uid, t, resid) = Seeker(true);
            // The Byj adds also take resid 0 and land on the resume that ByjAddResume created.
            // Reads go through the Byj list and info endpoints.
            var id = int.Parse((string)P("ResumeEdu/AddByjResumeEdus", With(Edu("师大"), uid, 0), t)["msg"]);
            Assert.Equal(10001, S(P("ResumeEdu/ByjUpdateResumeEdus", With(Edu("财大"), uid, resid, id), t)));
            Assert.Equal("财大", (string)P("ResumeEdu/GetByjResumeEduList", new { uid, resid }, t)["dataList"][0]["school"]);
            var x = int.Parse((string)P("ResumeJobExp/ByjInsertWorkExperience", With(Exp("会计"), uid, resid), t)["msg"]);
            Assert.Equal(10001, S(P("ResumeJobExp/ByjUpdateResumeJobExps", With(Exp("出纳"), uid, resid, x), t)));
            Assert.Equal("出纳", (string)P("ResumeJobExp/GetByjResumeJobExpInfo", new { uid, id = x })["data"]["job"]);
            Assert.Equal(10001, S(P("ResumeEdu/ByjDelResumeEdu", new { uid, id }, t)));
            Assert.Equal(10001, S(P("ResumeJobExp/ByjDelResumeJobExp", new { uid, id = x }, t)));
            // A second, ordinary seeker shows the split. Its edu row is not visible through
            // GetByjResumeEduInfo (30002), and it cannot use the Byj add (30008).
            var (u2, t2, r2) = Seeker();
            var e = int.Parse((string)P("ResumeEdu/AddResumeEdu", With(Edu("师大"), u2, r2), t2)["msg"]);
            Assert.Equal(30002, S(P("ResumeEdu/GetByjResumeEduInfo", new { uid = u2, id = e }, t2)));
            Assert.Equal(30008, S(P("ResumeEdu/AddByjResumeEdus", With(Edu("师大"), u2, 0), t2)));
        }

        [Fact]
        public void MistakesGetTheControllersErrors()
        {
            var (uid, t, resid) = Seeker();
            var id = int.Parse((string)P("ResumeEdu/AddResumeEdu", With(Edu("师大"), uid, resid), t)["msg"]);
            // Each call changes one thing from a valid request: no token (30001), an empty school
            // on update (30004), a resume id the seeker does not own (30009 on update, 30002 on
            // add), tradeid 1 for work experience (30006), a uid that does not own the row on
            // delete (30002), and a list read without a token (30001).
            Assert.Equal(30001, S(P("ResumeEdu/AddResumeEdu", With(Edu("师大"), uid, resid))));
            Assert.Equal(30004, S(P("ResumeEdu/UpdateResumeEdus", With(Edu(""), uid, resid, id), t)));
            Assert.Equal(30009, S(P("ResumeEdu/UpdateResumeEdus", With(Edu("财大"), uid, resid + 999, id), t)));
            Assert.Equal(30002, S(P("ResumeEdu/AddResumeEdu", With(Edu("师大"), uid, resid + 999), t)));
            Assert.Equal(30006, S(P("ResumeJobExp/InsertWorkExperience", With(Exp("会计", 1), uid, resid), t)));
            Assert.Equal(30002, S(P("ResumeEdu/DelResumeEdu", new { uid = uid + 1, id }, t)));
            Assert.Equal(30001, S(P("ResumeLan/GetResumeLanList", new { uid })));
        }
    }
}
