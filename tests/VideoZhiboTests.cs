/*
 * Checks the Video and Zhibo endpoints: publishing and viewing videos, owner-only changes,
 * sign-ups through a video, a live trailer from creation to end, stream and moderation callbacks,
 * robot and follow lists, certification, and the signature from GetUserSig. The Video and Zhibo
 * helpers create one row for the given token and take its id from msg. E encrypts bodies into a
 * data field for the endpoints that take them. Register(1) accounts fail CheckBeforePublish while
 * default ones pass it, and the tests choose the account type to match each check.
 */
using System;
using System.IO;
using System.IO.Compression;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class VideoZhiboTests
    {
        static int St(JObject r) => (int)r["status"];
        static object E(object o) => new { data = Encrypt(o) };
        /// <summary>
        /// Publishes through XspPublish and casts msg straight to int, unlike the string parsing
        /// used in other files.
        /// </summary>
        static int Video(string t, string title = "团队") => (int)Api.Post("Video/XspPublish", new { title, url = "v/1.mp4" }, t)["msg"];
        static int Zhibo(string t) => (int)Api.Post("Zhibo/AddZhibo", E(new { title = "春招", begintime = "2030-01-01 10:00" }), t)["msg"];

        [Fact]
        public void PublishedCareerShowIsListedWatchedAndCounted()
        {
            var (_, t, _) = Register();
            Assert.Equal(10001, St(Api.Post("Video/CheckBeforePublish", null, t)));
            var title = "秀" + NewMobile();
            var id = Video(t, title);
            Assert.Equal(id, (int)Api.Post("Video/GetXspVideoListByPageU", new { keyword = title })["dataList"][0]["id"]);
            // UpdateXspView and AddShipin2View each add one view, so the new video shows 2.
            Api.Post("Video/UpdateXspView", new { id });
            Api.Post("Video/AddShipin2View", E(new { id, uid = 1 }));
            Assert.Equal(2, (int)Api.Post("Video/GetXspVideoDetail", new { id })["data"]["view"]);
        }

        [Fact]
        public void PublishingFollowsItsChecksAndTypes()
        {
            // A Register(1) account fails the pre-publish check (30003). Publish refuses an empty
            // title (30001) and typeid 99 (30002).
            var (_, ct, _) = Register(1);
            Assert.Equal(30003, St(Api.Post("Video/CheckBeforePublish", null, ct)));
            Assert.Equal(30001, St(Api.Post("Video/Publish", new { title = "", url = "v" }, ct)));
            Assert.Equal(30002, St(Api.Post("Video/Publish", new { title = "x", url = "v", typeid = 99 }, ct)));
            Assert.Single(Api.Post("Video/VerifyPublish", new { uid = 0 })["dataList"]);
            Assert.Equal(30001, St(Api.Post("Video/AddXspRelation", new { vid = 0, cid = 1 })));
        }

        [Fact]
        public void OnlyTheOwnerDeletesOrSetsPermissions()
        {
            var (u, t, _) = Register();
            var (o, ot, _) = Register();
            var id = Video(t);
            // Another account cannot delete the video (30002). SetShipin2IsQixuan succeeds only
            // when the uid in the encrypted body is the owner's.
            Assert.Equal(30002, St(Api.Post("Video/DeleteXspVideo", new { id }, ot)));
            Assert.Equal(30002, St(Api.Post("Video/SetShipin2IsQixuan", E(new { id, uid = o, isQixuan = 1 }))));
            Assert.Equal(10001, St(Api.Post("Video/SetShipin2IsQixuan", E(new { id, uid = u, isQixuan = 1 }))));
            Assert.Equal(10001, St(Api.Post("Video/DeleteXspVideo", new { id }, t)));
            Assert.Equal(30002, St(Api.Post("Video/GetVideoDetail", new { id })));
        }

        [Fact]
        public void SignUpThroughAVideoOnceAndMarkIt()
        {
            var (c, ct, _) = Register(1);
            var (_, pt, _) = Register();
            var id = Video(ct);
            // A second sign-up by the same seeker gets 30003. The company reads the sign-up id
            // from its own list, and state 1 is accepted while 7 is refused.
            Assert.Equal(10001, St(Api.Post("Video/VideoSignUp", new { id }, pt)));
            Assert.Equal(30003, St(Api.Post("Video/VideoSignUp", new { id }, pt)));
            var sid = (int)Api.Post("Video/GetSignUpListByPage", new { uid = c })["dataList"][0]["id"];
            Assert.Equal(10001, St(Api.Post("Video/UpdateSignUpState", new { id = sid, state = 1 })));
            Assert.Equal(30001, St(Api.Post("Video/UpdateSignUpState", new { id = sid, state = 7 })));
        }

        [Fact]
        public void UserSigIsTheHmacOfItsFieldsCompressed()
        {
            var (u, _, _) = Register();
            // The userSig is base64 in which '*', '-' and '_' stand for '+', '/' and '='. The test
            // reverses that swap, inflates the zlib data into JSON and recomputes TLS.sig as
            // HMAC-SHA256 with the key the server is set up with.
            var sig = (string)Api.Post("Zhibo/GetUserSig", E(new { uid = u }))["userSig"];
            var raw = Convert.FromBase64String(sig.Replace('*', '+').Replace('-', '/').Replace('_', '='));
            using var z = new ZLibStream(new MemoryStream(raw), CompressionMode.Decompress);
            var j = JObject.Parse(new StreamReader(z).ReadToEnd());
            // The four lines must match in order, each ending with a newline, or the recomputed
            // MAC will differ.
            var text = $"TLS.identifier:{u}\nTLS.sdkappid:{j["TLS.sdkappid"]}\nTLS.time:{j["TLS.time"]}\nTLS.expire:{j["TLS.expire"]}\n";
            var mac = new HMACSHA256(Encoding.UTF8.GetBytes("jdzj-zhibo-secret-change-me")).ComputeHash(Encoding.UTF8.GetBytes(text));
            Assert.Equal(Convert.ToBase64String(mac), (string)j["TLS.sig"]);
            // Uid 0x7fffff has no account and gives 30002. GetSign returns a fixed identifier.
            Assert.Equal(30002, St(Api.Post("Zhibo/GetUserSig", E(new { uid = 0x7fffff }))));
            Assert.Equal("administrator", (string)Api.Post("Zhibo/GetSign")["identifier"]);
        }

        [Fact]
        public void TrailerIsEditedStartedAndEndedByItsOwner()
        {
            var (_, t, _) = Register(1);
            var (_, ot, _) = Register();
            var id = Zhibo(t);
            // A begintime that is not a date is refused with 30001, and only the owner's token may
            // edit the trailer.
            Assert.Equal(30001, St(Api.Post("Zhibo/AddZhibo", E(new { title = "x", begintime = "soon" }), t)));
            Assert.Equal(30002, St(Api.Post("Zhibo/EditZhiboYugao", E(new { id, title = "y", begintime = "2030-01-02" }), ot)));
            Assert.Equal(10001, St(Api.Post("Zhibo/EditZhiboYugao", E(new { id, title = "y", begintime = "2030-01-02" }), t)));
            Assert.Equal(id, (int)Api.Post("Zhibo/GetNowZhiboYugao", null, t)["data"]["id"]);
            // Starting the trailer names its stream zb_ followed by the id and sets state 1. The
            // end info answers 30002 until EndZhibo runs, after which state is 2.
            Assert.Equal("zb_" + id, (string)Api.Post("Zhibo/BeginZhiboByYugao", E(new { id }), t)["data"]["streamName"]);
            Assert.Equal(1, (int)Api.Post("Zhibo/GetZhiboInfo", E(new { id }))["data"]["state"]);
            Assert.Equal(30002, St(Api.Post("Zhibo/GetEndZhiboInfo", E(new { id }))));
            Assert.Equal(10001, St(Api.Post("Zhibo/EndZhibo", E(new { id }), t)));
            Assert.Equal(2, (int)Api.Post("Zhibo/GetEndZhiboInfo", E(new { id }))["data"]["state"]);
        }

        [Fact]
        public void StreamAndModerationCallbacksChangeTheLive()
        {
            var (_, t, _) = Register(1);
            int a = Zhibo(t), b = Zhibo(t);
            Api.Post("Zhibo/BeginZhiboByYugao", E(new { id = a }), t);
            Api.Post("Zhibo/BeginZhiboByYugao", E(new { id = b }), t);
            // BackTuiliu with event_type 0 for stream a moves that live to state 2, and
            // BackJianhuang for stream b stores img as jhimg. Both answer code 0, while an empty
            // stream_id answers code 1.
            Assert.Equal(0, (int)Api.Post("Zhibo/BackTuiliu", new { event_type = 0, stream_id = "zb_" + a })["code"]);
            Assert.Equal(0, (int)Api.Post("Zhibo/BackJianhuang", new { streamId = "zb_" + b, type = new[] { 1 }, img = "p.jpg" })["code"]);
            Assert.Equal(2, (int)Api.Post("Zhibo/GetZhiboInfo", E(new { id = a }))["data"]["state"]);
            Assert.Equal("p.jpg", (string)Api.Post("Zhibo/GetZhiboInfo", E(new { id = b }))["data"]["jhimg"]);
            Assert.Equal(1, (int)Api.Post("Zhibo/BackTuiliu", new { stream_id = "" })["code"]);
        }

        [Fact]
        public void LiveRoomRobotsFollowStatesAndCertification()
        {
            var (u, t, _) = Register();
            Assert.Equal(10001, St(Api.Post("Zhibo/GetZhiboJqrList", E(new { }))));
            // A fresh user follows nobody, so isFollow is 0. An empty uids gives 30001, and
            // ZhiboRz without idcard is refused.
            Assert.Equal(0, (int)Api.Post("Zhibo/GetZhiboGuanzhuStateList", E(new { uids = u.ToString() }), t)["dataList"][0]["isFollow"]);
            Assert.Equal(30001, St(Api.Post("Zhibo/GetZhiboGuanzhuStateList", E(new { uids = "" }), t)));
            Assert.Equal(10001, St(Api.Post("Zhibo/ZhiboRz", E(new { uid = u, name = "张三", idcard = "110101199001011234" }))));
            Assert.Equal(30001, St(Api.Post("Zhibo/ZhiboRz", E(new { uid = u, name = "张三" }))));
        }
    }
}
