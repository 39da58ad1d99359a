/*
 * Integration tests for phone-exchange requests between a job seeker and a company, and for unread
 * counts, system messages, subscription pushes and device push tokens. Request registers a kind-0
 * and a kind-1 account and posts an exchange request from the first to the second without a token.
 * It asserts status 10001 and returns both accounts along with the request id taken from msg. The
 * tests then answer, read or count that request through the Notice and Notify endpoints, passing
 * the owner's token where an endpoint needs it.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class NoticeTests
    {
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        static int S(JObject r) => (int)r["status"];

        /// <summary>A seeker (uid) asks a company (cuid) to exchange phone numbers; returns both and the request id.</summary>
        static ((int uid, string token, string mobile) p, (int uid, string token, string mobile) c, int req) Request(int jhType = 1)
        {
            var p = Accounts.Register(0);
            var c = Accounts.Register(1);
            // Writing p.uid in the anonymous object names the field uid. The jhType argument is
            // passed through, so callers can send a second kind of request with 2.
            var r = P("Notice/AddWeixinShouji", new { p.uid, cuid = c.uid, lx = 1, jhType });
            Assert.Equal(10001, S(r));
            // The request id is read from msg.
            return (p, c, (int)r["msg"]);
        }

        [Fact]
        public void ExchangeRequestIsAnsweredOnce()
        {
            var (p, c, req) = Request();
            // The company's group-1 inbox lists the seeker as otherUid with one message.
            var inbox = P("Notice/GetGroupGoutongListByPage", new { uid = c.uid, group = 1 }, c.token);
            Assert.Equal(p.uid, (int)inbox["dataList"][0]["otherUid"]);
            Assert.Equal(1, (int)inbox["dataList"][0]["num"]);

            // Agreeing answers the request. A later refusal of the same id is turned away with
            // 该请求已处理.
            Assert.Equal(10001, S(P("Notice/AddJiaoHuanWeixinShouji", new { id = req })));
            Assert.Equal("该请求已处理", (string)P("Notice/AddRefuseWeixinShouji", new { id = req })["msg"]);
            var talk = P("Notice/GetSubGroupGoutongListByPage", new { uid = p.uid, otherUid = c.uid }, p.token);
            // The seeker's conversation shows the agreement together with the company's mobile.
            Assert.Equal("同意交换手机号码：" + c.mobile, (string)talk["dataList"][0]["content"]);

            var (_, _, req2) = Request(2);
            // A fresh request made with jhType 2 can be refused.
            Assert.Equal(10001, S(P("Notice/AddRefuseWeixinShouji", new { id = req2 })));
            // An unknown request id gives 30001, and so does a request to cuid 0.
            Assert.Equal(30001, S(P("Notice/AddJiaoHuanWeixinShouji", new { id = 999999 })));
            Assert.Equal(30001, S(P("Notice/AddWeixinShouji", new { uid = p.uid, cuid = 0, lx = 1 })));
        }

        [Fact]
        public void UnreadNoticesAreMarkedReadSinglyAndInBulk()
        {
            var (p, c, req) = Request();
            // This second request leaves the company with two unread notices. V2 reports the count
            // as text in msg, Notify E reports it as unLook 2, and the U count stays 0.
            P("Notice/AddWeixinShouji", new { uid = p.uid, cuid = c.uid, lx = 1, jhType = 2 });
            Assert.Equal("2", (string)P("Notice/HasUnLookedNoticeV2", new { uid = c.uid })["msg"]);
            Assert.Equal(2, (int)P("Notify/HasUnLookedNoticeE", new { uid = c.uid }, c.token)["unLook"]);
            Assert.Equal(0, (int)P("Notify/HasUnLookedNoticeU", new { uid = c.uid }, c.token)["unLook"]);

            // Marking one notice read drops the V2 count to 1.
            Assert.Equal(10001, S(P("Notice/UpdateNoticeLook", new { id = req }, c.token)));
            Assert.Equal("1", (string)P("Notice/HasUnLookedNoticeV2", new { uid = c.uid })["msg"]);
            // GetNoticeRead reports 1, and afterwards the unread count is 0.
            Assert.Equal(1, (int)P("Notice/GetNoticeRead", new { uid = c.uid }, c.token)["count"]);
            Assert.Equal("0", (string)P("Notice/HasUnLookedNoticeV2", new { uid = c.uid })["msg"]);

            Assert.Equal(30001, S(P("Notice/UpdateNoticeLook", new { id = 0 }, c.token)));
            // Without a token, UpdateNoticeLook answers 30001 even for a valid id.
            Assert.Equal(30001, S(P("Notice/UpdateNoticeLook", new { id = req })));
        }

        [Fact]
        public void UnrepliedMicroConversationsAreListedFromEncryptedParameters()
        {
            var (p, c, _) = Request();
            // The uid is sent inside one encrypted data string.
            var data = Accounts.Encrypt(new { uid = c.uid });
            Assert.Equal(1, (int)P("Notice/GetNoticeWeihuifuCont", new { data }, c.token)["unLook"]);
            Assert.Equal("请求交换手机号码", (string)P("Notice/GetNoticeWeihuifuList", new { data }, c.token)["dataList"][0]["content"]);
            // A plain value x is answered with 参数有误, and a valid data string without a token gives
            // 30001.
            Assert.Equal("参数有误", (string)P("Notice/GetNoticeWeihuifuList", new { data = "x" }, c.token)["msg"]);
            Assert.Equal(30001, S(P("Notice/GetNoticeWeihuifuList", new { data })));
        }

        [Fact]
        public void SystemMessagesAndCountsByGroup()
        {
            var u = Accounts.Register(0);
            var sys = P("Notice/GetSystemXiaoxiListByPage", new { uid = u.uid }, u.token);
            // A newly registered account already has the 欢迎使用 system message.
            Assert.Equal("欢迎使用", (string)sys["dataList"][0]["title"]);
            Assert.Equal(1, (int)P("Notify/GetSystemNoticeCount", new { uid = u.uid }, u.token)["count"]);
            // Counts by type: type 2 gives 1, type 3 gives 0, and type 9 is refused with 30001.
            Assert.Equal(1, (int)P("Notify/GetNoticeCountByType", new { uid = u.uid, type = 2 })["count"]);
            Assert.Equal(0, (int)P("Notify/GetNoticeCountByType", new { uid = u.uid, type = 3 })["count"]);
            Assert.Equal(30001, S(P("Notify/GetNoticeCountByType", new { uid = u.uid, type = 9 })));
            // A fresh account has no resume views and gets 30002. The V2 list and the system list
            // without a token give 30001.
            Assert.Equal(30002, S(P("Notify/GetResumeLookedListByPage", new { uid = u.uid }, u.token)));
            Assert.Equal(30001, S(P("Notify/GetResumeLookedListByPageV2", new { uid = u.uid })));
            Assert.Equal(30001, S(P("Notice/GetSystemXiaoxiListByPage", new { uid = u.uid })));
        }

        [Fact]
        public void SubscriptionPushMessagesNeedTheUser()
        {
            var u = Accounts.Register(0);
            // The unread count comes back as text in msg.
            Assert.Equal("0", (string)P("DingYueNews/GetUnreadDingYueNewsCount", new { uid = u.uid })["msg"]);
            Assert.Equal("未查到数据", (string)P("DingYueNews/GetDingYueNewsList", new { }, u.token)["msg"]);
            Assert.Equal(30001, S(P("DingYueNews/GetDingYueNewsCount", new { uid = 0 })));
            // Marking an unknown id 999999 as read answers 修改失败.
            Assert.Equal("修改失败", (string)P("DingYueNews/EditDingYueNewsLook", new { id = 999999 })["msg"]);
        }

        [Fact]
        public void DevicePushTokenIsKeptPerUser()
        {
            var u = Accounts.Register(0);
            var first = P("PushToken/AddPushToken", new { data = Accounts.Encrypt(new { uid = u.uid, token = "t1", pingtai = "ios" }) });
            Assert.Equal("t1", (string)first["data"]["token"]);
            var r = P("PushToken/AddPushToken", new { data = Accounts.Encrypt(new { uid = u.uid, token = "t2", pingtai = "android" }) });
            // A second token for the same uid keeps the first row's id and replaces the token, so
            // the user keeps one row.
            Assert.Equal(((int)first["data"]["id"], "t2"), ((int)r["data"]["id"], (string)r["data"]["token"]));
            // An empty token is refused with 30001.
            Assert.Equal(30001, S(P("PushToken/AddPushToken", new { data = Accounts.Encrypt(new { uid = u.uid, token = "" }) })));
        }
    }
}
