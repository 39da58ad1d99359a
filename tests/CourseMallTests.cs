/*
 * xUnit tests for course browsing, course orders and payment, group-buy commissions, degree
 * courses, mall orders and catalogue endpoints of a running HTTP API. Most calls go through
 * Api.Post and check the JSON status or data fields against fixed database rows. Raw posts
 * hand-built HTTP content and returns the bare body, for endpoints whose answers are plain text.
 * OrderCourse drives the ashx pages with one cookie-holding HttpClient, so the captcha, SMS and
 * order steps run in a single server session, and it must be called in that step order. Several
 * tests change shared rows, so their expected values hold only against fresh data.
 */
using System;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class CourseMallTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        static int S(JObject r) => (int)r["status"];
        static object E(object v) => new { data = Accounts.Encrypt(v) };
        /// <summary>
        /// Uses a new HttpClient per call and blocks on Result; the reply is returned unparsed, for
        /// example "1" or "fail".
        /// </summary>
        static string Raw(string path, HttpContent c) => new HttpClient().PostAsync(Api.BaseUrl + "/" + path, c).Result.Content.ReadAsStringAsync().Result;

        /// <summary>Browser session: course page (opened with the login token when given), captcha, SMS code read back from the SMS stand-in, course-order handler.</summary>
        static JObject OrderCourse(string mobile, int kcId, bool rightCode = true, string token = null)
        {
            // The cookie container keeps the session from the captcha and verify steps, so the
            // order handler can see the code sent to this mobile.
            var http = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() }) { BaseAddress = new Uri(Api.BaseUrl) };
            string Get(string q) => http.GetStringAsync(q).Result;
            // Opening the course page with the token first ties the later order to that login,
            // which is why an order under a new mobile still lands in the token owner's list.
            if (token != null) Get("page/jineng/kcView.aspx?kcid=" + kcId + "&paras=" + token);
            Get("page/ashx/GeeTestCaptcha.ashx");
            // Fixed challenge values are sent together with the mobile, and this step is followed
            // by reading the SMS code for that mobile.
            Get("page/ashx/GeeTestVerify.ashx?testType=0&mobile=" + mobile + "&geetest_challenge=c&geetest_seccode=s&geetest_validate=v");
            // Collects every code in the SMS page text for the mobile; the page can hold earlier
            // codes, so the last match is taken as the newest.
            var codes = Regex.Matches(Get("stubs/Sms.ashx?mobile=" + mobile), @"验证码为(\d+)");
            // With no match, indexing at Count - 1 throws; the wrong-code path uses "1" instead.
            var code = rightCode ? codes[codes.Count - 1].Groups[1].Value : "1";
            // kcType is fixed at 3, the same value the order count query uses.
            return JObject.Parse(Get("page/ashx/serviceInterface.ashx?action=AddKechengOrder&mobile=" + mobile + "&verifyCode=" + code + "&userName=li&kcId=" + kcId + "&kcType=3&kclx=1"));
        }

        [Fact]
        public void LearnerBrowsesCourses()
        {
            Assert.Equal(2, (int)P("Course/GetkechengClassListByPage", new { pid = 0 })["count"]);
            Assert.Equal("学会汉语·入门", (string)P("Course/GetCourseDetail", new { id = 1 })["ajinfo"]["title"]);
            Assert.Equal(55m, (decimal)P("Course/GetCoursePrice", new { id = 2 })["ajinfo"]["price2"]);
            Assert.Equal(20, (int)P("Course/GetCourseCounty")["levelList"][1]["gxly"]);
            Assert.Equal(1, (int)P("Course/GetCount")["countInfo"]["5"]);
            Assert.Equal("零基础汉语", (string)P("Course/GetCourseFxInfo", new { id = 1 })["content"]);
            // The body is raw JSON text, and the endpoint's whole reply must be exactly "1".
            Assert.Equal("1", Raw("api/Course/UpdateKponline", new StringContent("{\"id\":3}", Encoding.UTF8, "application/json")));
            // The kponline value read back shows that the raw update above was stored for course
            // 3.
            Assert.Equal(1, (int)P("Course/GetCourseDetail", new { id = 3 })["ajinfo"]["kponline"]);
            // A course id with no row returns 30002.
            Assert.Equal(30002, S(P("Course/GetCourseDetail", new { id = 99 })));
        }

        [Fact]
        public void LearnerOrdersPaysAndCancelsACourse()
        {
            var (uid, token, mobile) = Accounts.Register();
            // A wrong SMS code yields 30003, and no order is created.
            Assert.Equal(30003, S(OrderCourse(mobile, 1, false)));
            var id = (int)OrderCourse(mobile, 1)["id"];
            var list = P("CourseOrder/GetOrderListByPage", new { uid }, token);
            Assert.Equal(89m, (decimal)list["dataList"][0]["price"]);
            Assert.Equal(1, (int)P("CourseOrder/GetOrderCount", new { uid, kcType = 3 })["count"]);
            // Without a token the pay call returns 30001; with it, payString contains an
            // out_trade_no field.
            Assert.Equal(30001, S(P("CourseOrder/PayOrder", new { id, uid, payType = 2 })));
            Assert.Contains("out_trade_no", (string)P("CourseOrder/PayOrder", new { id, uid, payType = 2 }, token)["payString"]);
            // out_trade_no is the uppercase hex of the UTF-8 text "0;" plus the id; for id 12 the
            // text "0;12" gives bytes 30 3B 31 32 and so "303B3132".
            var hex = BitConverter.ToString(Encoding.UTF8.GetBytes("0;" + id)).Replace("-", "");
            var form = new StringContent("trade_status=TRADE_SUCCESS&total_amount=89.00&out_trade_no=" + hex, Encoding.UTF8, "application/x-www-form-urlencoded");
            // This form carries only status, amount and trade number, and the handler must answer
            // "fail", so the order stays unpaid, as the next call confirms.
            Assert.Equal("fail", Raw("AppPay/PeixunKecheng_notify_url.aspx", form));
            Assert.Equal(30002, S(P("KechengOrder/GetHasPayKechengOrderInfo", E(new { uid, kcid = 1 }))));
            Assert.Equal(10001, S(P("KechengOrder/CancelKechengOrder", E(new { uid, id }))));
            // Cancelling an already cancelled order returns 30002, and the cancelled order then
            // shows state 1.
            Assert.Equal(30002, S(P("KechengOrder/CancelKechengOrder", E(new { uid, id }))));
            Assert.Equal(1, (int)P("KechengOrder/GetKechengOrderListByPage", E(new { uid }))["dataList"][0]["state"]);
            // delid lists the real id and 0 as a comma list, and the delete still succeeds.
            Assert.Equal(10001, S(P("CourseOrder/DeleteOrderMore", new { uid, delid = id + ",0" }, token)));
            // A new mobile plus the first account's token yields an order that heads that
            // account's list.
            var other = (int)OrderCourse(Accounts.NewMobile(), 2, token: token)["id"];
            Assert.Equal(other, (int)P("CourseOrder/GetOrderListByPage", new { uid }, token)["dataList"][0]["id"]);
        }

        [Fact]
        public void AgentSeesCommissionsAndGroupBuyShare()
        {
            var (uid, token, mobile) = Accounts.Register();
            var id = (int)OrderCourse(mobile, 2)["id"];
            // The share title for a course-2 order starts with a fixed prefix and the course
            // title.
            Assert.StartsWith("一起拼单：实用对话", (string)P("KechengOrder/PindanFxInfo", E(new { id }))["title"]);
            Assert.Equal(30002, S(P("KechengOrder/GetYongjinListByPage", E(new { uid }), token)));
            // The notice list with no body, and an encrypted-looking data value that is not valid
            // ciphertext, both return 30001.
            Assert.Equal(30001, S(P("KechengOrder/GetYongjinNoticeList")));
            Assert.Equal(30001, S(P("KechengOrder/PindanFxInfo", new { data = "bad" })));
        }

        [Fact]
        public void DegreeCoursesAndInstitutions()
        {
            Assert.Equal(1, (int)P("School/GetXueliCourseListByPage", new { cengci = 2 })["count"]);
            Assert.Equal("示例大学", (string)P("School/GetCourseDetail", new { id = 1 })["data"]["schoolname"]);
            Assert.Contains("工商管理", (string)P("School/GetCourseFxInfo", new { id = 1 })["title"]);
            Assert.Equal("示例语言培训中心", (string)P("Jigou/GetJigouListByPage", new { name = "语言" })["dataList"][0]["name"]);
        }

        [Fact]
        public void MallShopperOrdersAndReviews()
        {
            var (uid, token, _) = Accounts.Register();
            // All counts and prices in this block come from fixed mall rows in the database.
            Assert.Equal(2, (int)P("Zhuanyeyonggong/GetShangchengProductZuListByPage", new { pid = 1 })["count"]);
            Assert.Equal(2, (int)P("Zhuanyeyonggong/GetProAttribute", new { zuid = 2 })["count"]);
            Assert.Equal(260m, (decimal)P("Zhuanyeyonggong/GettjproductZuList")["dataList"][0]["tjprice"]);
            Assert.Equal(1, (int)P("ShangchengProductType/GetCategory1List2", E(new { pid = 0 }))["dataList"][1]["count"]);
            // Without num and tel the order is refused even with a token; with them but no token
            // it is refused too.
            Assert.Equal(30001, S(P("Zhuanyeyonggong/AddOrder", new { uid, proid = 2 }, token)));
            Assert.Equal(30001, S(P("Zhuanyeyonggong/AddOrder", new { uid, proid = 2, num = 2, tel = "13000000001" })));
            var id = (int)P("Zhuanyeyonggong/AddOrder", new { uid, proid = 2, num = 2, tel = "13000000001" }, token)["id"];
            Assert.Equal(30001, S(P("Zhuanyeyonggong/GetOrderInfo", new { uid, id })));
            // Ordering 2 units yields an order price of 2800.
            Assert.Equal(2800m, (decimal)P("Zhuanyeyonggong/GetOrderInfo", new { uid, id }, token)["data"]["price"]);
            // Without a token the update returns 30001; the tokened call after it moves the order
            // to state 1.
            Assert.Equal(30001, S(P("Zhuanyeyonggong/UpdateOrderlist", new { uid, id })));
            P("Zhuanyeyonggong/UpdateOrderlist", new { uid, id }, token);
            Assert.Equal(1, (int)P("Zhuanyeyonggong/GetOrderListByPage", new { uid }, token)["dataList"][0]["state"]);
            Assert.Equal(10001, S(P("Zhuanyeyonggong/AddShangchengProductOrderPingjia", E(new { uid, orderid = id, score = 5, content = "好" }))));
            // A second review of the same order returns 30003.
            Assert.Equal(30003, S(P("Zhuanyeyonggong/AddShangchengProductOrderPingjia", E(new { uid, orderid = id, score = 4 }))));
            // pageSize 50 widens the page so the new reviewer's row is found among earlier
            // reviews.
            Assert.Contains(P("Zhuanyeyonggong/GetShangchengScoreList", new { zuid = 2, pageSize = 50 })["dataList"], s => (int)s["uid"] == uid);
        }

        [Fact]
        public void CataloguePopupsCarOrdersAndNavigation()
        {
            // proName is sent already percent-encoded inside the body.
            Assert.Equal("示例笔记本电脑", (string)P("Cp/GetCpList", new { ypid = 1, proName = "%E7%AC%94" })["dataList"][0]["cpname"]);
            Assert.Equal("14英寸", (string)P("Cp/GetCpInfo", new { ypid = 1, cpid = 1 })["data"]["cpgg"]);
            // cpid 1 exists under ypid 1 only, so asking for it under ypid 2 returns 30002.
            Assert.Equal(30002, S(P("Cp/GetCpInfo", new { ypid = 2, cpid = 1 })));
            Assert.Equal("Office", (string)P("CpSort/GetSortList", new { ypid = 1 })["dataList"][1]["ename"]);
            Assert.Equal("春季招聘会", (string)P("Yp/GetGongfuYpInfo", E(new { ypid = 1 }))["data"]["title"]);
            // Changes the stored row id 1 of uid 1, so later runs start from dealstate 2.
            Assert.Equal(10001, S(P("UserCarOrder/SetDealState", new { id = 1, uid = 1, dealstate = 2 })));
            Assert.Equal(2, (int)P("UserCarOrder/GetListByPage", new { uid = 1 })["dataList"][0]["dealstate"]);
            // The same row under another uid is not found and returns 30002.
            Assert.Equal(30002, S(P("UserCarOrder/SetDealState", new { id = 1, uid = 2, dealstate = 1 })));
            Assert.Equal("留学生求职", (string)P("GwYpDaohang/GetGwYpDaohangList", new { ypid = 1, lx = 1 })["dataList"][0]["name2"]);
        }
    }
}
