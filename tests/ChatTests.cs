/*
 * Drives the chat endpoints between fresh seeker (type 0) and company (type 1) accounts, checking
 * unread counts, paging, pins, a daily limit, phrase lists and flags. C posts plain JSON under
 * Conversation/, E encrypts the body into the data field and adds Conversation/ only to a path
 * without a slash, and St reads the status. Pair sets up most tests: the company's first "hi"
 * opens the conversation and returns its id in data. Some calls carry the token in the body rather
 * than the header, and the phrase and message calls pass only a uid.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class ChatTests
    {
        static int St(JObject r) => (int)r["status"];
        static JObject C(string action, object body, string token = null) => Api.Post("Conversation/" + action, body, token);
        static JObject E(string path, object plain, string token = null) => Api.Post(path.Contains('/') ? path : "Conversation/" + path, new { data = Encrypt(plain) }, token);

        /// <summary>A seeker and a company whose "hi" opened a conversation.</summary>
        static (int s, string st, int c, string ct, int cid) Pair()
        {
            var (s, st, _) = Register(0);
            var (c, ct, _) = Register(1);
            // The sender's token goes in the body here; tuid is the receiver and the answer's data
            // is the conversation id.
            return (s, st, c, ct, (int)C("SendContentV2", new { token = ct, tuid = s, content = "hi" })["data"]);
        }

        [Fact]
        public void PeopleChatLoadHistoryAndMarkRead()
        {
            var (s, st, c, ct, cid) = Pair();
            C("SendMoreContent", new { token = st, cid, contents = new[] { "a", "b" } });
            // The seeker's unread count is 1: only the company's "hi" counts, not the two messages
            // the seeker just sent.
            Assert.Equal(1, (int)C("GetConversationListByPageV2", new { }, st)["dataList"][0]["weidu"]);
            // pagesize 2 returns the two newest messages, a then b; passing the id of the oldest
            // one shown (a) asks for those before it, so the next page starts with hi.
            var page = C("GetContentListByPageV2", new { cid, pagesize = 2 }, ct)["dataList"];
            Assert.Equal(new[] { "a", "b" }, page.Select(m => (string)m["content"]));
            Assert.Equal("hi", (string)C("GetContentListByPageV2", new { cid, id = (int)page[0]["id"] }, ct)["dataList"][0]["content"]);
            // SetAllRead answers in msg how many it marked, here the seeker's two messages, after
            // which the company's unread count is 0.
            Assert.Equal("2", (string)C("SetAllRead", new { cid }, ct)["msg"]);
            Assert.Equal(0, (int)C("GetConversationListByPage", new { }, ct)["dataList"][0]["weidu"]);
            // Asked from the seeker's side, GetConversationID finds the same conversation and
            // answers its id in msg as a string.
            Assert.Equal(cid.ToString(), (string)C("GetConversationID", new { tuid = c }, st)["msg"]);
        }

        [Fact]
        public void ChatErrorsAndDeleteHidesUntilNextMessage()
        {
            var (s, st, c, ct, cid) = Pair();
            var (_, other, _) = Register(0);
            // No token gives 30001, a third account outside the pair gets 30003, and empty content
            // gets 30002.
            Assert.Equal(30001, St(C("SendContentV2", new { tuid = s, content = "x" })));
            Assert.Equal(30003, St(C("GetConversationID", new { tuid = s }, other)));
            Assert.Equal(30002, St(C("SendContent", new { cid, content = "" }, ct)));
            // Deleting hides the conversation only from the seeker; the company's next message
            // brings it back into the seeker's list with that message as lastcontent.
            C("DeleteConversation", new { cid }, st);
            Assert.Equal(30002, St(C("GetConversationListByPageV2", new { }, st)));
            C("SendContent", new { cid, content = "back" }, ct);
            Assert.Equal("back", (string)C("GetConversationListByPageV2", new { }, st)["dataList"][0]["lastcontent"]);
        }

        [Fact]
        public void PinToggleAndPinnedComeFirst()
        {
            var (s, st, c, ct, cid) = Pair();
            var (c2, ct2, _) = Register(1);
            // The list is newest first, so c2's later message puts c2 on top until the first
            // conversation is pinned, after which it comes ahead despite being older.
            C("SendContentV2", new { token = ct2, tuid = s, content = "later" });
            Assert.Equal(c2, (int)C("GetConversationListByPageV2", new { }, st)["dataList"][0]["tuid"]);
            Assert.Equal("置顶成功", (string)E("SetOrCancelTop", new { token = st, cid }, st)["msg"]);
            Assert.Equal(c, (int)C("GetConversationListByPageV2", new { }, st)["dataList"][0]["tuid"]);
            Assert.Equal(cid, (int)C("GetCancelTopList", new { uid = s })["dataList"][0]["id"]);
            // SetOrCancelTop toggles, so this second call unpins and GetCancelTopList, queried by
            // uid without a token, answers 30002.
            E("SetOrCancelTop", new { token = st, cid }, st);
            Assert.Equal(30002, St(C("GetCancelTopList", new { uid = s })));
        }

        [Fact]
        public void NormalCompanyOpensTenNewChatsADay()
        {
            // The fresh company opens 10 conversations, one with first and nine with new seekers;
            // GetConversationID counts as opening one.
            var (c, ct, _) = Register(1);
            var first = Register(0).uid;
            for (int i = 0; i < 10; i++)
                Assert.Equal(10001, St(C("GetConversationID", new { tuid = i == 0 ? first : Register(0).uid }, ct)));
            var n = Register(0).uid;
            // The eleventh new partner is refused, with biaoji -1 and a send answering 30005,
            // while the existing partner first still answers biaoji 2 and may be messaged, and a
            // chat started by a seeker is not blocked.
            Assert.Equal(-1, (int)E("GetTodaySyZhiliaoCount", new { token = ct, tuid = n }, ct)["biaoji"]);
            Assert.Equal(30005, St(C("SendContentV2", new { token = ct, tuid = n, content = "hi" })));
            Assert.Equal(2, (int)E("GetTodaySyZhiliaoCount", new { token = ct, tuid = first }, ct)["biaoji"]);
            Assert.Equal(10001, St(C("SendContentV2", new { token = ct, tuid = first, content = "hi" })));
            Assert.Equal(10001, St(C("SendContentV2", new { token = Register(0).token, tuid = c, content = "hi" })));
        }

        [Fact]
        public void CannedPhrasesFollowMembership()
        {
            // A fresh company gets biaoji 2 and only phrases with lx 1, is refused the second
            // phrase set with 30003, and a token that is not valid gives 30001; here the token
            // travels in the encrypted body.
            var (_, ct, _) = Register(1);
            var r = E("GetZhiliaoTongyongChangguiyu", new { token = ct });
            Assert.Equal(2, (int)r["biaoji"]);
            Assert.All(r["dataList"], p => Assert.Equal(1, (int)p["lx"]));
            Assert.Equal(30003, St(E("GetZhiliaoTongyongyoumo", new { token = ct })));
            Assert.Equal(30001, St(E("GetTongyongChangguiyu", new { token = "x" })));
        }

        [Fact]
        public void CustomPhrasesAddReorderEditReplyDelete()
        {
            var (s, st, c, ct, cid) = Pair();
            const string Z = "ZidingyiConversation/";
            // Each add answers the new phrase id in msg as a string; UpdatePx takes ids in the
            // wanted order, b before a, so b's name is listed first.
            var a = (string)E(Z + "AddZidingyiConversation", new { uid = c, name = "问候", content = "您好" })["msg"];
            var b = (string)E(Z + "AddZidingyiConversation", new { uid = c, name = "面试", content = "明天" })["msg"];
            E(Z + "UpdatePx", new { uid = c, ids = b + "," + a });
            Assert.Equal("面试", (string)E(Z + "GetZidingyiName", new { uid = c })["dataList"][0]["name"]);
            E(Z + "UpdateZidingyiConversationn", new { uid = c, id = int.Parse(a), content = "你好" });
            // AddConversation sends the stored phrase into the conversation and answers its
            // current content, so the edit to 你好 shows both here and as the seeker's lastcontent.
            Assert.Equal("你好", (string)E(Z + "AddConversation", new { uid = c, id = int.Parse(a), cid })["msg"]);
            Assert.Equal("你好", (string)C("GetConversationListByPageV2", new { }, st)["dataList"][0]["lastcontent"]);
            // A delete under the seeker's uid gives 30002, while the owner c succeeds.
            Assert.Equal(30002, St(E(Z + "DeleteChangyongyu", new { uid = s, id = int.Parse(a) })));
            Assert.Equal(10001, St(E(Z + "DeleteChangyongyu", new { uid = c, id = int.Parse(a) })));
        }

        [Fact]
        public void UnsuitableAndNotInterestedFlags()
        {
            var (s, st, c, ct, cid) = Pair();
            // After the company marks the conversation unsuitable (state 1) it appears in that
            // list; once the company deletes the conversation, the unsuitable count is 0 and the
            // company's conversation list answers 30002.
            C("UpdateBuheshiState", new { cid, state = 1 }, ct);
            Assert.Equal(cid, (int)C("GetContentBuheshirencaiListByPage", new { }, ct)["dataList"][0]["id"]);
            C("DeleteConversation", new { cid }, ct);
            Assert.Equal(0, (int)C("GetBuheshiCount", new { }, ct)["buheshiCount"]);
            Assert.Equal(30002, St(C("GetConversationListByPage", new { }, ct)));
            // The seeker's not-interested flag (state 1) counts 1 and blocks the company's next
            // send with 30006; the daily count for this partner is then expected as 50, unlike 2
            // for an unflagged open chat.
            C("UpdateDislikeState", new { cid, state = 1 }, st);
            Assert.Equal(1, (int)C("GetDislikeCount", new { }, st)["dislikeCount"]);
            Assert.Equal(30006, St(C("SendContent", new { cid, content = "x" }, ct)));
            Assert.Equal(50, (int)E("GetTodaySyZhiliaoCount", new { token = ct, tuid = s }, ct)["biaoji"]);
        }

        [Fact]
        public void MessageBoxThreadWithUnreadReplies()
        {
            // The seeker's message id comes back in msg as a string; the company's reply makes the
            // seeker's unread count "1", and SetMessageInfoLook brings it back to "0".
            var (s, _, c, _, _) = Pair();
            var mid = int.Parse((string)Api.Post("Message/AddMessage", new { uid = s, type = 1, content = "建议" })["msg"]);
            E("Message/AddMessageInfo", new { uid = c, mid, content = "收到" });
            Assert.Equal("1", (string)E("Message/GetMessageInfoWeiduCount", new { uid = s })["msg"]);
            Assert.Equal("收到", (string)E("Message/GetMessageInfoListByPage", new { uid = s, mid })["dataList"][0]["content"]);
            E("Message/SetMessageInfoLook", new { uid = s, mid });
            Assert.Equal("0", (string)E("Message/GetMessageInfoWeiduCount", new { uid = s })["msg"]);
        }

        [Fact]
        public void LeaveWordAndSalesLead()
        {
            Assert.Equal(10001, St(Api.Post("Leaveword/AddLeaveword", new { ypid = 1, lxr = "张三", phone = "13800000000", content = "你好" })));
            Assert.Equal(10001, St(Api.Post("Xiansuo/AddXiansuo", new { name = "王", mobile = "13800000000" })));
            // An empty mobile gives 30001 while a filled one is accepted; neither call sends a
            // token.
            Assert.Equal(30001, St(Api.Post("Xiansuo/AddXiansuo", new { name = "王", mobile = "" })));
        }
    }
}
