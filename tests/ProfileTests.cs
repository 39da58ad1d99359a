/*
 * Integration tests for personal profiles, school and employer info, interests, blacklists and
 * video-app profiles, mostly through UserBasicInfo endpoints. U prefixes that controller's name to
 * the path, P posts any path, E encrypts a value with Accounts.Encrypt and S reads the status.
 * Some update actions take each field encrypted on its own under names ending in 1, some take one
 * encrypted data object, and others take plain fields. Each test registers a fresh account, writes
 * through one endpoint and reads the result back through another.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class ProfileTests
    {
        static JObject P(string path, object body, string token) => Api.Post(path, body, token);
        static JObject U(string path, object body, string token) => Api.Post("UserBasicInfo/" + path, body, token);
        static string E(object v) => Accounts.Encrypt(v);
        static int S(JObject r) => (int)r["status"];

        [Fact]
        public void EncryptedMustInfoUpdateCompletesTheProfile()
        {
            var (uid, token, _) = Accounts.Register();
            // The profile counts as unfinished (30001) until the update below succeeds.
            Assert.Equal(30001, S(U("IsHasFinishedPersionalInfo", new { uid }, token)));
            // Every field except siteid is encrypted separately, and the uid is turned into a
            // string first with "" + uid.
            var r = U("UpdateMustPersonalAccountBasicInfo4", new { uid1 = E("" + uid), name = E("李四"), Usex = E("0"), birthday = E("2000-02-02"),
                provinceJZ1 = E("2"), cityJZ1 = E("3"), quaId1 = E("5"), graduationTime = E("2022-06"), siteid = 1 }, token);
            Assert.Equal(10001, S(r));
            Assert.Equal(10001, S(U("IsHasFinishedPersionalInfo", new { uid }, token)));
            var d = U("GetPersonalinformationBasicInfo2", new { uid }, token)["data"];
            Assert.Equal("李四", (string)d["name"]);
            Assert.Equal("2022-06", (string)d["graduationTime"]);
            Assert.Equal(10001, S(U("UpdateUbAndAddResume", new { uid, name = "李四", birthday = "2000-02-02", provinceJZ = 2, cityJZ = 3, quaId = 5 }, token)));
            // After UpdateUbAndAddResume, the user's first resume is marked as the default.
            Assert.Equal(1, (int)P("Resume/GetResumeList", new { uid }, token)["dataList"][0]["isdefault"]);
            // A request with an empty plain name answers with the msg 请填写您的名字.
            Assert.Equal("请填写您的名字", (string)U("UpdateMustPersonalAccountBasicInfo4", new { uid1 = E("" + uid), name = "" }, token)["msg"]);
            // An unknown uid gives 30002, and a request with no token gives 30001.
            Assert.Equal(30002, S(U("GetPersonalinformationBasicInfo2", new { uid = 999999 }, token)));
            Assert.Equal(30001, S(U("GetPersonalinformationBasicInfo2", new { uid }, null)));
        }

        [Fact]
        public void JobIntentionAndAccountInfoAreSavedEncrypted()
        {
            var (uid, token, _) = Accounts.Register();
            // This update also carries the phone and two job wishes, which are read back as
            // integers through JobSearchIntention.
            Assert.Equal(10001, S(U("UpdateMustPersonalAccountBasicInfo5", new { uid1 = E("" + uid), name = E("王五"), Usex = E("1"), birthday = E("1999-01-01"),
                provinceJZ1 = E("2"), cityJZ1 = E("3"), quaId1 = E("4"), phone = E("13800000000"), jobType11 = E("7"), jobTypeWish21 = E("9") }, token)));
            var d = U("JobSearchIntention", new { uid }, token)["data"];
            Assert.Equal(7, (int)d["jobType1"]);
            Assert.Equal(9, (int)d["jobTypeWish2"]);
            // UpdatePersonalAccountBasicInfo3 accepts a partial set of fields, and hight reads
            // back as the string 175.
            Assert.Equal(10001, S(U("UpdatePersonalAccountBasicInfo3", new { uid1 = E("" + uid), marryState1 = E("1"), hight = E("175") }, token)));
            Assert.Equal("175", (string)U("GetPersonalAccountBasicInfo2", new { uid }, token)["data"]["hight"]);
        }

        [Fact]
        public void NameAvatarCoordinatesAndHomepage()
        {
            var (uid, token, _) = Accounts.Register();
            // Until a name and photo are saved, the check answers 30002.
            Assert.Equal(30002, S(U("IsHFNameAndTxInfo", new { uid }, token)));
            Assert.Equal(10001, S(U("UpdateUserBasicNameAndTxInfo", new { uid, name2 = "小赵", photo = "/up/a.png" }, token)));
            Assert.Equal(10001, S(U("IsHFNameAndTxInfo", new { uid }, token)));
            // Coordinates are sent as strings.
            Assert.Equal(10001, S(U("UpdateUserZuobiao", new { uid, lng = "116.3", lat = "39.9" }, token)));
            var r = U("GetByjHomeUserInfo", new { uid }, token);
            Assert.Equal("小赵", (string)r["data"]["name2"]);
        }

        [Fact]
        public void InterestsAndRegistrationFillIn()
        {
            var (uid, token, _) = Accounts.Register();
            // RegisterFillBaseInfo needs no token. With only a uid and a name it answers 30002.
            Assert.Equal(30002, S(U("RegisterFillBaseInfo", new { data = E(new { uid, name = "孙八" }) }, null)));
            Assert.Equal(10001, S(U("RegisterFillBaseInfo", new { data = E(new { uid, xueli = 6, name = "孙八", sex = 1, birthday = "1996-05-05", provinceJZ = 2, cityJZ = 3, cerName = "河北大学" }) }, null)));
            // GetUserInfoV2 finds the user by token alone, and the xueli sent at registration
            // comes back as quaId.
            var d = U("GetUserInfoV2", null, token)["data"];
            Assert.Equal(6, (int)d["quaId"]);
            Assert.Equal(10001, S(U("UpdateUserLikes", new { data = E(new { uid, likes = "1,3" }) }, token)));
            // Likes 1 and 3 are read back in order, and the second one is named 阅读.
            Assert.Equal("阅读", (string)U("GetUserLikes", new { data = E(new { uid }) }, token)["dataList"][1]["name"]);
        }

        [Fact]
        public void SchoolUserGetsUniversity()
        {
            var (uid, token, _) = Accounts.Register();
            Assert.Equal(30001, S(U("IsHasFinishedSchoolInfo", new { uid }, token)));
            Assert.Equal(10001, S(U("ByjUpdateBasicInfo", new { uid, name = "周", sex = 1, birthday = "1998-01-01", provinceJZ = 2, cityJZ = 3, quaId = 4,
                gaoxiaoid = 2, proId = 5, banjiId = "3班", xuehaoId = "2020001", graduationTime = "2024-06" }, token)));
            // Both school lookups take the uid as id and need no token.
            Assert.Equal(2, (int)U("GetUserGaoxiaoID", new { id = uid }, null)["data"]["gaoxiaoid"]);
            Assert.Equal("河北大学", (string)U("GetUserGaoxiaoName", new { id = uid }, null)["data"]["gaoxiaoName"]);
        }

        [Fact]
        public void EmployerUnitAddEditAndSearch()
        {
            var (_, token, _) = Accounts.Register();
            // Before any unit is saved, the check answers 30002, and a unit with an empty name is
            // refused with 30001.
            Assert.Equal(30002, S(P("Danwei/IsHasFinishedDanwei", new { }, token)));
            Assert.Equal(30001, S(P("Danwei/AddOrEditDanweiInfo", new { data = E(new { name = "" }) }, token)));
            Assert.Equal("添加成功", (string)P("Danwei/AddOrEditDanweiInfo", new { data = E(new { name = "测试第一中学", typeId = 2 }) }, token)["msg"]);
            // The second save edits the user's existing unit and answers 编辑成功; token.Length is
            // appended only to change the name.
            Assert.Equal("编辑成功", (string)P("Danwei/AddOrEditDanweiInfo", new { data = E(new { name = "测试第一中学" + token.Length, typeId = 2 }) }, token)["msg"]);
            Assert.Equal(10001, S(P("Danwei/IsHasFinishedDanwei", new { }, token)));
            // typeId 2 reads back with the typeName 事业单位.
            Assert.Equal("事业单位", (string)P("Danwei/GetDanweiInfo", new { }, token)["data"]["typeName"]);
            // A partial name finds the saved unit without a token.
            Assert.Equal(10001, S(P("Danwei/GetListLikeName", new { data = E(new { name = "测试第一" }) }, null)));
        }

        [Fact]
        public void SeekerBlocksAndUnblocksCompany()
        {
            var (uid, token, _) = Accounts.Register();
            var (cid, _, _) = Accounts.Register(1);
            Assert.Equal(10001, S(P("Xianzhi/AddBlackList", new { uid, cid }, token)));
            // Blocking an unknown company 999999 gives 30002.
            Assert.Equal(30002, S(P("Xianzhi/AddBlackList", new { uid, cid = 999999 }, token)));
            // The blacklist can be read without a token.
            Assert.Equal(cid, (int)P("Xianzhi/GetBlackListByPage", new { uid }, null)["dataList"][0]["cid"]);
            Assert.Equal(10001, S(P("Xianzhi/RemoveBlackList", new { uid, cid }, token)));
            // Once the only entry is removed, the list answers 30002.
            Assert.Equal(30002, S(P("Xianzhi/GetBlackListByPage", new { uid }, null)));
        }

        [Fact]
        public void VideoAppProfileEditAndSearch()
        {
            var (uid, token, m) = Accounts.Register();
            Assert.Equal(30002, S(U("isInfoFinished", new { uid }, token)));
            // name2 includes the account's mobile m, so the keyword search below finds this user
            // as the first hit.
            var r = U("EditUserInfoEV2", new { data = E(new { uid, name2 = "视频" + m, photo = "/q.png", birthday = "1995-01-01", cityJZ = 3 }) }, token);
            Assert.Equal("/q.png", (string)r["data"]["photo"]);
            Assert.Equal(10001, S(U("isInfoFinished", new { uid }, token)));
            Assert.Equal(uid, (int)U("Search", new { keyword = m }, null)["dataList"][0]["uid"]);
        }
    }
}
