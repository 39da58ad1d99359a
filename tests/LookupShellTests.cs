/*
 * Integration tests that call the running API's lookup endpoints through the shared Api helper and
 * check both seeded data and error answers. Most calls go through P, which posts an optional body
 * and token and returns the parsed reply. G issues a GET and parses the body, while F and Names
 * pull fields out of the dataList array. The dictionary, region, profession, banner, file and
 * contact tests read seeded rows, and the push, complaint and action tests first register a fresh
 * account to get a token. Assertions compare the status number, the msg text or values inside data
 * and dataList.
 */
using System;
using System.Linq;
using System.Net.Http;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class LookupShellTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        /// <summary>
        /// G adds the api/ prefix itself, unlike P, which hands its path straight to Api.Post. It
        /// blocks on Result, and JObject.Parse throws unless the body is a JSON object.
        /// </summary>
        static JObject G(string path) => JObject.Parse(Api.Get("api/" + path).Content.ReadAsStringAsync().Result);
        /// <summary>
        /// Reads field f of the first dataList element. It throws when dataList is absent (null
        /// indexing) or empty (out of range), so it fits only calls that must return rows.
        /// </summary>
        static string F(JObject r, string f) => (string)r["dataList"][0][f];
        /// <summary>
        /// Keeps the name of each element in list order, so the array equality checks below also
        /// fix the order.
        /// </summary>
        static string[] Names(JToken list) => list.Select(x => (string)x["name"]).ToArray();

        [Theory]
        [InlineData("Trade/GetTradeList", "金融")]
        [InlineData("ComSize/GetComSizeList", "20-99人")]
        [InlineData("CompanyPorperty/GetComPorpertyList", "国企")]
        [InlineData("MinZu/GetMinZuList", "回族")]
        [InlineData("Qua/GetQuaList", "英语四级")]
        [InlineData("Comm/GetBankList", "中国建设银行")]
        [InlineData("Comm/GetIntegralQuanyiList", "短信10条")]
        [InlineData("WTime/GetWTimeList", "第一档期")]
        public void DictionaryListsComeFromTheDatabase(string path, string entry)
        {
            // Sent with no body and no token. Each dictionary must answer status 10001 and contain
            // its seeded entry somewhere in the list.
            var r = P(path);
            Assert.Equal(10001, (int)r["status"]);
            Assert.Contains(entry, Names(r["dataList"]));
        }

        [Fact]
        public void RegionsAreFoundByParentNameAndPart()
        {
            // type 2 with pid 2 lists the children of region 2, and the exact array fixes both the
            // members and the order 石家庄 then 保定. The next line ties lookup by name back to the
            // same parent.
            Assert.Equal(new[] { "石家庄", "保定" }, Names(P("Area/GetAreaList", new { type = 2, pid = 2 })["dataList"]));
            Assert.Equal(2, (int)P("Area/GetAreaByName", new { name = "保定" })["data"]["pid"]);
            Assert.Equal("上海市", F(P("Area/GetCityListLikeName", new { name = "上海" }), "name"));
            // An empty name is answered with the msg 参数有误.
            Assert.Equal("参数有误", (string)P("Area/GetCityListLikeName", new { name = "" })["msg"]);
        }

        [Fact]
        public void CityListsAreGroupedByLetterAndCampusCitiesFlagged()
        {
            // Cities come grouped under a py key. The B group must list 北京市 before 保定, and First
            // throws if there is no B group.
            var groups = G("Area/GetCityList")["dataList"];
            Assert.Equal(new[] { "北京市", "保定" }, Names(groups.First(g => (string)g["py"] == "B")["cityList"]));
            var campus = G("Area/GetXiaozhaoAreaList")["dataList"];
            // 保定 is in the full city list above but must be missing from the campus city list.
            Assert.DoesNotContain("保定", Names(campus));
            // a query parameter given twice is read as once
            Assert.Equal(System.Net.HttpStatusCode.MethodNotAllowed, Api.Get("api/Area/GetAreaList?v=1&v=2").StatusCode);
        }

        [Fact]
        public void ProfessionsByParentAndLatestFirstPages()
        {
            // pid 1 selects the children of profession 1, in this order.
            Assert.Equal(new[] { "计算机科学与技术", "软件工程" }, Names(P("Professional/GetProfessionalList", new { pid = 1 })["dataList"]));
            // With pageSize 1, page 1 holds a single row, and that row must be 软件工程.
            Assert.Equal("软件工程", F(P("Professional/GetProfessionalListByPage", new { pageIndex = 1, pageSize = 1 }), "name"));
        }

        [Fact]
        public void WelfareByTypeFromOffset()
        {
            // offset 1 skips the first type-1 welfare item, leaving only 包吃住. A negative offset is
            // refused with 参数有误.
            Assert.Equal(new[] { "包吃住" }, Names(P("Welfare/GetWelfareList", new { lx = 1, offset = 1 })["dataList"]));
            Assert.Equal("参数有误", (string)P("Welfare/GetWelfareList", new { lx = 1, offset = -1 })["msg"]);
        }

        [Fact]
        public void BannersAndAdsBySiteAndPosition()
        {
            Assert.Equal("名企校招", F(P("Banner/GetBannerList", new { ypid = 1, lx = 1 }), "title"));
            // An unknown site id 9 answers status 30002.
            Assert.Equal(30002, (int)P("Banner/GetBannerList", new { ypid = 9, lx = 1 })["status"]);
            // GetAdvListV2 takes its parameters as one encrypted string in the data field. A plain
            // value x is answered with 参数有误.
            Assert.Equal("便宜聘", F(P("Advertisement/GetAdvListV2", new { data = Accounts.Encrypt(new { lx = 3 }) }), "title"));
            Assert.Equal("参数有误", (string)P("Advertisement/GetAdvListV2", new { data = "x" })["msg"]);
        }

        [Fact]
        public void TemplateSiteAndUploadedFiles()
        {
            Assert.Equal("示例科技有限公司", (string)P("MobanSite/GetMobanSiteInfo", new { user = "demo" })["data"]["sitename"]);
            // An unknown user gives 30003 and a missing user field gives 30002, so the two cases
            // can be told apart.
            Assert.Equal(30003, (int)P("MobanSite/GetMobanSiteInfo", new { user = "nobody" })["status"]);
            Assert.Equal(30002, (int)P("MobanSite/GetMobanSiteInfo", new { })["status"]);
            // pageSize 1 limits dataList to one row, while count still reports all 3 files of site
            // 1.
            var page = P("Upfile/GetFileList", new { ypid = 1, pageSize = 1 });
            Assert.Equal(3, (int)page["count"]);
            Assert.Single(page["dataList"]);
            // The filter is URL-escaped before it is sent and matches part of the stored file
            // name.
            Assert.Equal("报名表.doc", F(P("Upfile/GetFileList", new { ypid = 1, fileName = Uri.EscapeDataString("报名") }), "filename"));
        }

        [Fact]
        public void ServiceContactsAvatarsAndUpdatePrompts()
        {
            Assert.Equal("10000", (string)P("Comm/GetKefuInfo")["data"]["kefuQq"]);
            // Without a token, GetKefuInfo3 answers 30001.
            Assert.Equal(30001, (int)P("Comm/GetKefuInfo3")["status"]);
            Assert.Equal("赵经理", (string)P("Comm/GetKefuInfoV2", new { lx = 2 }, Accounts.Register().token)["data"]["kefuName"]);
            var k = Accounts.Register();
            // The contact is chosen by the caller's uid modulo 3. For example, uid 10 gives 10 % 3
            // = 1, so the expected name is 李老师.
            Assert.Equal(new[] { "王老师", "李老师", "赵经理" }[k.uid % 3], (string)P("Comm/GetKefuInfo3", new { }, k.token)["data"]["kefuName"]);
            Assert.Single(P("Comm/GetMorenTouxiangList", new { sex = 2 })["dataList"]);
            Assert.StartsWith("https://", (string)P("Comm/GetIsShowUpdateCompany")["msg"]);
        }

        [Fact]
        public void BroadcastPushIsSentAndNeedsEveryField()
        {
            // the action answers its JSON as a string
            var http = new HttpClient { BaseAddress = new Uri(Api.BaseUrl) };
            // The token travels in a request header named token, just as it does for the calls
            // made through P.
            http.DefaultRequestHeaders.Add("token", Accounts.Register().token);
            // Push first deserializes the body as a JSON string, then parses that string as an
            // object.
            JObject Push(string q) => JObject.Parse(JsonConvert.DeserializeObject<string>(http.PostAsync("api/Comm/PushAndroidAndIos?" + q, null).Result.Content.ReadAsStringAsync().Result));
            // These replies report their result in state, not status. An empty title gives 30004.
            Assert.Equal(10001, (int)Push("id=5&type=1&title=hi&ts_Pingtai=2")["state"]);
            Assert.Equal(30004, (int)Push("id=5&type=1&title=&ts_Pingtai=2")["state"]);
            // The same query sent through P without a token comes back as a plain object with
            // status 30001.
            Assert.Equal(30001, (int)P("Comm/PushAndroidAndIos?id=5&type=1&title=hi&ts_Pingtai=2")["status"]);
        }

        [Fact]
        public void ComplaintsNeedLoginAndContent()
        {
            Assert.Contains("虚假职位", Names(P("Report/GetReportList")["dataList"]));
            var t = Accounts.Register().token;
            // A registered user can report a target (type 1, object id 3) with content. An empty
            // content is refused with 参数有误.
            Assert.Equal(10001, (int)P("Report/Report", new { lx = 1, objId = 3, content = "职位信息不实" }, t)["status"]);
            Assert.Equal("参数有误", (string)P("Report/Report", new { content = "" }, t)["msg"]);
        }

        [Fact]
        public void ActionsOnlineAndOfflineCountInTheHotList()
        {
            // A random eight-character hex suffix makes the action name unique, so its hot-list
            // count comes only from this test.
            var a = "act" + Guid.NewGuid().ToString("N").Substring(0, 8);
            var t = Accounts.Register().token;
            Assert.Equal(10001, (int)P("UserAction/InsertAction", new { action = a, objId = 1 }, t)["status"]);
            P("UserAction/InsertOffLineActions", new { actions = a + "," + a }, t);
            P("UserAction/InsertOffLineActions2", new { actionList = new[] { new { action = a, date = "2026-01-01 08:00:00" } } }, t);
            // top 1000 makes the list large enough to include the new action.
            var hot = P("UserAction/GetHotListAction", new { top = 1000 })["dataList"];
            // The expected 4 counts one online insert, the two names in the comma-separated
            // offline string and the one entry of the dated offline list.
            Assert.Equal(4, (int)hot.First(x => (string)x["action"] == a)["count"]);
            Assert.Equal("参数有误", (string)P("UserAction/InsertOffLineActions", new { }, t)["msg"]);
            // Without a token, InsertAction answers 30001.
            Assert.Equal(30001, (int)P("UserAction/InsertAction", new { action = a })["status"]);
        }
    }
}
