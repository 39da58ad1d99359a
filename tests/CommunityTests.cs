/*
 * Checks the community features over HTTP with fresh seeker accounts: posts with pictures and
 * coordinates, nearby and homepage lists, article pictures, saved posts, featuring orders,
 * sharing, and questions with answers. P posts a body as is, while E wraps a value into the
 * encrypted data field and returns that body, so E's result is passed to P. Shuoshuo creates a
 * status with two pictures at one location and returns its id, which most tests build on.
 * Permission checks set a second account, refused with 30002, against the owner, who succeeds.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class CommunityTests
    {
        static JObject P(string path, object body, string token = null) => Api.Post(path, body, token);
        static object E(object v) => new { data = Accounts.Encrypt(v) };
        static int S(JObject r) => (int)r["status"];

        static int Shuoshuo(int uid, string token) =>
            (int)P("ShejiaoNews/AddShuoshuoNew", E(new { uid, content = "今天入职", pics = "/a.png,/b.png", lng = "116.30", lat = "39.90", city = "北京" }), token)["id"];

        [Fact]
        public void StatusWithPicturesIsShownNearbyOnHomepageAndDeleted()
        {
            var (uid, token, _) = Accounts.Register();
            var id = Shuoshuo(uid, token);
            // pics is sent as one comma-joined string and comes back as an array of two.
            var d = P("ShejiaoNews/GetShuoshuoNewsInfo", E(new { id }))["data"];
            Assert.Equal("今天入职", (string)d["content"]);
            Assert.Equal(2, ((JArray)d["pics"]).Count);
            // The query point is only 0.01 degrees of longitude from the post, so the post is
            // expected among the first 100 with juli under 2.
            var near = (JArray)P("ShejiaoNews/GetFujinList", new { lng = "116.31", lat = "39.90", pagesize = 100 })["dataList"];
            Assert.Contains(near, n => (int)n["id"] == id && (double)n["juli"] < 2);
            // The account is new, so its homepage list puts this post first and its menu counts
            // one status.
            Assert.Equal(id, (int)P("ShejiaoNews/GetQyZhuyeListByPage", E(new { uid }))["dataList"][0]["id"]);
            Assert.Equal(1, (int)P("ShejiaoNews/GetQyZhuyeMenuV2", E(new { uid }))["data"]["shuoshuoCount"]);
            var (other, otherToken, _) = Accounts.Register();
            // A second account cannot delete the post (30002); after the owner deletes it,
            // GetShejiaoNewsInfo finds nothing (30002).
            Assert.Equal(30002, S(P("ShejiaoNews/DelShejiao", new { id, uid = other }, otherToken)));
            Assert.Equal(10001, S(P("ShejiaoNews/DelShejiao", new { id, uid }, token)));
            Assert.Equal(30002, S(P("ShejiaoNews/GetShejiaoNewsInfo", new { id })));
            // Empty content gives 30001, and AddShejiaoNew without a token gives 30001 as well.
            Assert.Equal(30001, S(P("ShejiaoNews/AddShuoshuoNew", E(new { uid, content = "" }), token)));
            Assert.Equal(30001, S(P("ShejiaoNews/AddShejiaoNew", new { uid, title = "t", content = "c" })));
        }

        [Fact]
        public void ArticlePicturesAreEditedOnlyByTheirOwner()
        {
            var (uid, token, _) = Accounts.Register();
            var id = (int)P("ShejiaoNews/AddShejiaoNew", new { uid, title = "求职心得", content = "多投简历" }, token)["id"];
            var pic = (int)P("ShejiaoNewsPic/AddShejiaoNewsPic", new { nid = id, uid, pic = "/c.png" }, token)["id"];
            var (other, otherToken, _) = Accounts.Register();
            // Picture edits check the uid against the owner: the other account gets 30002, and the
            // owner's edit is read back through GetShejiaoNewListByIds, which takes ids as a comma
            // string.
            Assert.Equal(30002, S(P("ShejiaoNewsPic/EditCompanyPic", new { id = pic, uid = other, pic = "/x.png" }, otherToken)));
            Assert.Equal(10001, S(P("ShejiaoNewsPic/EditCompanyPic", new { id = pic, uid, pic = "/d.png" }, token)));
            Assert.Equal("/d.png", (string)P("ShejiaoNews/GetShejiaoNewListByIds", new { ids = id + "" })["dataList"][0]["pics"][0]["pic"]);
            Assert.Equal(10001, S(P("ShejiaoNewsPic/DelCompanyPic", new { id = pic, uid }, token)));
        }

        [Fact]
        public void SavingAPostTogglesAndLists()
        {
            var (uid, token, _) = Accounts.Register();
            var id = Shuoshuo(uid, token);
            // AddOrCancelStow toggles: isStow 1 saves and lists the post, a second call gives 0
            // and empties the list (30002), and an unknown objid gives 30002.
            Assert.Equal(1, (int)P("Stow/AddOrCancelStow", new { uid, objid = id }, token)["isStow"]);
            Assert.Equal(id, (int)P("Stow/GetShejiaoNewStowListByPage", new { uid }, token)["dataList"][0]["id"]);
            Assert.Equal(0, (int)P("Stow/AddOrCancelStow", new { uid, objid = id }, token)["isStow"]);
            Assert.Equal(30002, S(P("Stow/GetShejiaoNewStowListByPage", new { uid }, token)));
            Assert.Equal(30002, S(P("Stow/AddOrCancelStow", new { uid, objid = 987654 }, token)));
        }

        [Fact]
        public void FeaturingOrderIsPricedAndListed()
        {
            var (uid, token, _) = Accounts.Register();
            var nid = Shuoshuo(uid, token);
            // A 7-day order comes back priced 30 with paystate 0 and is listed first for its uid;
            // 2 days is refused with 30003.
            var o = P("ShejiaoNewsOrder/AddShejiaoNewsOrder", new { uid, nid, days = 7 }, token)["data"];
            Assert.Equal(30m, (decimal)o["money"]);
            Assert.Equal(0, (int)o["paystate"]);
            Assert.Equal(30003, S(P("ShejiaoNewsOrder/AddShejiaoNewsOrder", new { uid, nid, days = 2 }, token)));
            Assert.Equal((int)o["id"], (int)P("ShejiaoNewsOrder/GetShejiaoNewOrderListByPage2", new { uid }, token)["dataList"][0]["id"]);
        }

        [Fact]
        public void SharingAPostAndTheSite()
        {
            var (uid, token, _) = Accounts.Register();
            var id = Shuoshuo(uid, token);
            // type 4 with the post id shares the post: pic is its first picture, /a.png, and url
            // ends in /4/{id}; GetSatte with a null body is sent as {} by Api.Post.
            var d = P("Share/GetShareMessage", new { id, type = 4 })["data"];
            Assert.Equal("/a.png", (string)d["pic"]);
            Assert.EndsWith("/4/" + id, (string)d["url"]);
            Assert.Equal(10001, S(P("Share/GetSatte", null)));
        }

        [Fact]
        public void QuestionsAreAskedAnsweredInvitedAndRanked()
        {
            var (asker, t1, _) = Accounts.Register();
            var (expert, t2, _) = Accounts.Register();
            // The asker's uid makes the title unique, which the search below relies on to find
            // this question first.
            var wid = (int)P("Wenda/Publish", new { uid = asker, title = "面试穿什么" + asker }, t1)["id"];
            Assert.Equal(10001, S(P("Wenda/InviteToAnswer", new { uid = asker, wid, touid = expert }, t1)));
            // A repeated invite of the same expert gives 30003, and the asker cannot quick-answer
            // their own question (30003).
            Assert.Equal(30003, S(P("Wenda/InviteToAnswer", new { uid = asker, wid, touid = expert }, t1)));
            Assert.Equal(wid, (int)P("Wenda/GetInvitedQuestionByPage", new { uid = expert })["dataList"][0]["id"]);
            Assert.Equal(10001, S(P("Wenda/AddQuickAnswer", new { uid = expert, wid, content = "正装" }, t2)));
            Assert.Equal(30003, S(P("Wenda/AddQuickAnswer", new { uid = asker, wid, content = "抢" }, t1)));
            // Publish with wid and content adds an answer instead of a question and answers its
            // id; with the quick answer this makes 2 answers on the question and 2 for the expert.
            var aid = (int)P("Wenda/Publish", new { uid = expert, wid, content = "整洁即可" }, t2)["id"];
            Assert.Equal(2, (int)P("Wenda/GetQuestionDetail", new { id = wid })["data"]["answers"]);
            Assert.Equal(wid, (int)P("Wenda/SearchQuestion", new { keyword = "面试穿什么" + asker })["dataList"][0]["id"]);
            // A fresh answer read once answers hits 1.
            Assert.Equal(1, (int)P("Wenda/GetryDetail", new { id = aid })["data"]["hits"]);
            Assert.Equal(2, (int)P("Wenda/GetWendaUserInfo", new { uid = expert })["data"]["answers"]);
            Assert.Equal(0, (int)P("Wenda/GetNoticeRead", new { uid = expert }, t2)["count"]);
            // An empty title gives 30001 and an unknown question id gives 30002.
            Assert.Equal(30001, S(P("Wenda/Publish", new { uid = asker, title = "" }, t1)));
            Assert.Equal(30002, S(P("Wenda/AddQuickAnswer", new { uid = asker, wid = 987654, content = "x" }, t1)));
        }
    }
}
