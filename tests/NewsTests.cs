/*
 * Integration tests for reading news, publishing with review, comments and likes, channel
 * ordering, job fairs and campus posts, all going through Api.Post. P posts plain bodies, and E
 * wraps the whole body as one encrypted data field made by Accounts.Encrypt. St reads the status
 * number and Titles collects the titles in dataList. Create calls return the new row's id in msg,
 * and the tests cast it to int and use it in later calls. The class belongs to the News
 * collection, which has parallelization disabled.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    /// <summary>Runs after the parallel tests, so that its new users do not shift the uids other tests count on.</summary>
    [CollectionDefinition("News", DisableParallelization = true)]
    public class NewsCollection { }

    [Collection("News")]
    public class NewsTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        /// <summary>
        /// The fair, public recruitment and campus-post actions receive their parameters this way,
        /// as a single encrypted object.
        /// </summary>
        static JObject E(string path, object data, string token = null) => Api.Post(path, new { data = Accounts.Encrypt(data) }, token);
        static int St(JObject r) => (int)r["status"];
        static string[] Titles(JObject r) => r["dataList"].Select(x => (string)x["title"]).ToArray();

        [Fact]
        public void ReadersBrowseCategoriesSectionsAndDetails()
        {
            Assert.Equal("热点", (string)P("NewType/GetNewsType1List")["dataList"][0]["name"]);
            Assert.Contains("世界500强企业春招启动", Titles(P("News/Ge500qiangtNewsList", new { })));
            Assert.Contains("某大学2026年教职工招聘公告", Titles(P("News/GetJiaozhigongZhaopinListByPage", new { city = "保定" })));
            Assert.Contains("计算机学院导师招收研究生", Titles(P("News/GetStudyByPage", new { })));
            Assert.Equal("写给毕业生的一封信", (string)P("News/GetHaowenListByPage", new { })["dataList"][0]["title"]);
            // An unknown typeid 99, and likewise id 0 for VNews, answers 30001.
            Assert.Equal(30001, St(P("News/GetNewsList", new { typeid = 99 })));
            Assert.Equal(30001, St(P("VNews/GetNewsInfo", new { id = 0 })));
        }

        [Fact]
        public void PublishedNewsShowsOnlyAfterReview()
        {
            // Register(1) creates an account of kind 1, and only its token is kept.
            var (_, token, _) = Accounts.Register(1);
            // An empty title is refused with 30001 before any row is created.
            Assert.Equal(30001, St(P("News/Publish", new { title = "", content = "c" }, token)));
            int id = (int)P("News/Publish", new { title = "院系之窗新闻", content = "内容", typeid = 2, bankuai = 4 }, token)["msg"];
            // Before review, the detail request answers 30002.
            Assert.Equal(30002, St(P("News/GetNewDetail", new { id })));
            // state 5 is rejected and state 1 approves the item. After approval, a further review
            // with state 2 answers 30002.
            Assert.Equal(30001, St(P("News/VerifyPublish", new { id, state = 5 }, token)));
            Assert.Equal(10001, St(P("News/VerifyPublish", new { id, state = 1 }, token)));
            Assert.Equal(30002, St(P("News/VerifyPublish", new { id, state = 2 }, token)));
            // Expects hits 1, although this is the second detail request for the id; the first one
            // answered 30002.
            Assert.Equal(1, (int)P("News/GetNewDetail", new { id })["data"]["hits"]);
            Assert.Contains("院系之窗新闻", Titles(P("News/GetRecommendNewsListByPage4", new { })));
            Assert.Equal("院系之窗新闻", (string)P("VNews/GetNewsInfo", new { id })["data"]["title"]);
            // PublishV2 creates a separate row, so the id it returns differs from the first.
            Assert.NotEqual(id.ToString(), (string)P("News/PublishV2", new { title = "t2", content = "c" }, token)["msg"]);
        }

        [Fact]
        public void CommentsAreLikedOnceAndDeletedByTheirAuthor()
        {
            var (_, a, _) = Accounts.Register();
            var (_, b, _) = Accounts.Register();
            // Commenting on an unknown news id 999999 answers 30002.
            Assert.Equal(30002, St(P("NewsPinglun/AddPinglunList", new { nid = 999999, content = "x" }, a)));
            int id = (int)P("NewsPinglun/AddPinglunList", new { nid = 2, content = "写得好" }, a)["msg"];
            // Two like endpoints touch the same comment. b likes it through NewsPinglunZan using
            // pid, then a likes and unlikes it through NewsPinglun using id, so one like remains
            // and zan is 1.
            Assert.Equal("点赞成功", (string)P("NewsPinglunZan/AddOrCancelZan", new { pid = id }, b)["msg"]);
            Assert.Equal("点赞成功", (string)P("NewsPinglun/AddOrCancelZan", new { id }, a)["msg"]);
            Assert.Equal("取消点赞成功", (string)P("NewsPinglun/AddOrCancelZan", new { id }, a)["msg"]);
            var list = P("NewsPinglun/GetHaowenPinglunListByPage", new { nid = 2 })["dataList"];
            Assert.Equal(1, (int)list.First(x => (int)x["id"] == id)["zan"]);
            // Only the author a may delete the comment; b gets 30002.
            Assert.Equal(30002, St(P("NewsPinglun/DelPinglun", new { id }, b)));
            Assert.Equal(10001, St(P("NewsPinglun/DelPinglun", new { id }, a)));
            // dataList can be absent when no comments are left, so ?? puts an empty array in its
            // place.
            Assert.DoesNotContain(id, (P("NewsPinglun/GetPinglunListByPage", new { nid = 2 })["dataList"] ?? new JArray()).Select(x => (int)x["id"]));
        }

        [Fact]
        public void ChannelSubscriptionsKeepTheirOrder()
        {
            var (uid, _, _) = Accounts.Register();
            Assert.Equal(new[] { "推荐", "校园" }, P("NewType2/GetList")["dataList"].Select(x => (string)x["name"]));
            // An empty id list is refused with 30001.
            Assert.Equal(30001, St(P("NewType2/SaveOrderedList", new { uid, ids = "" })));
            // Three ids are saved, yet the read-back lists two names, 科技 then 推荐, in the saved
            // order.
            Assert.Equal(10001, St(P("NewType2/SaveOrderedList", new { uid, ids = "7,1,5" })));
            Assert.Equal(new[] { "科技", "推荐" }, P("NewType2/GetListByUID", new { uid })["dataList"].Select(x => (string)x["name"]));
        }

        [Fact]
        public void OrganisersManageFairsAndPublicRecruitment()
        {
            var (_, a, _) = Accounts.Register(1);
            var (_, b, _) = Accounts.Register(1);
            // A data value that is not an encrypted object is refused with 30001.
            Assert.Equal(30001, St(P("News/AddShuangxuanhui", new { data = "bad" }, a)));
            int id = (int)E("News/AddShuangxuanhui", new { title = "秋季双选会", city = "石家庄", starttime = "2027-09-01 09:00" }, a)["msg"];
            // Another organiser, b, cannot edit a's fair and gets 30002.
            Assert.Equal(30002, St(E("News/EditShuangxuanhui", new { id, title = "改" }, b)));
            Assert.Equal(10001, St(E("News/EditShuangxuanhui", new { id, title = "秋季双选会(改)", city = "石家庄" }, a)));
            Assert.Equal("秋季双选会(改)", (string)E("News/GetShuangxuanhuiInfo", new { id })["data"]["title"]);
            Assert.Contains("秋季双选会(改)", Titles(E("News/GetShuangxuanhuiListByPage", new { city = "石家庄" })));
            // With no id, EditGongzhaoInfo creates a record and returns its id in msg.
            int gz = (int)E("News/EditGongzhaoInfo", new { title = "灯塔公招公告" }, a)["msg"];
            Assert.Equal("灯塔公招公告", (string)E("News/GetGongzhaoInfo", new { id = gz })["data"]["title"]);
        }

        [Fact]
        public void CampusPostsBeyondTheFreeOneNeedVip()
        {
            var (_, a, _) = Accounts.Register(1);
            // A new account may publish one campus post. The check passes at first, then answers
            // 30002 once a post exists, and a second add without an id is refused.
            Assert.Equal(10001, St(P("News/CanOrNotPublishMyXiaozhao", null, a)));
            int id = (int)E("News/AddOrEditMyXiaozhao", new { title = "2027届校招" }, a)["msg"];
            Assert.Equal(30002, St(P("News/CanOrNotPublishMyXiaozhao", null, a)));
            Assert.Equal(30002, St(E("News/AddOrEditMyXiaozhao", new { title = "第二条" }, a)));
            // Editing the existing post by id still succeeds after the limit is reached.
            Assert.Equal(10001, St(E("News/AddOrEditMyXiaozhao", new { id, title = "2027届校招(改)" }, a)));
            Assert.Equal(new[] { "2027届校招(改)" }, Titles(E("News/GetMyXiaozhaoListByPage", new { }, a)));
            Assert.Equal("2027届校招(改)", (string)P("News/GetXiaozhaoNewsInfo", new { id })["data"]["title"]);
            Assert.Equal(10001, St(E("News/DelMyXiaozhao", new { id }, a)));
        }
    }
}
