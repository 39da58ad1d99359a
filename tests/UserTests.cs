/*
 * Tests account flows on the User and OtherUser endpoints: registration and login by mobile, name
 * and email, SMS codes, password changes, token checks, WeChat binding, one-click and scan login,
 * the captcha pages and profile data. Helpers from Accounts (Register, NewMobile, NewCode,
 * SendCode, Encrypt) supply fresh mobiles and codes, so each test works on its own account.
 * Register's password is "pw" followed by the mobile, and several logins rebuild it that way. Get
 * reads raw text from plain pages such as the SMS stub, where a text sent to a mobile can be
 * inspected.
 */
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class UserTests
    {
        static int St(Newtonsoft.Json.Linq.JObject r) => (int)r["status"];
        /// <summary>
        /// Blocks on the response body with Result, because the tests are synchronous.
        /// </summary>
        static string Get(string path) => Api.Get(path).Content.ReadAsStringAsync().Result;

        [Fact]
        public void MobileUserRegistersLogsInAndUsesTheToken()
        {
            var (uid, token, m) = Register();
            // Rebuilds the password Register set. The login token works for GetMobileByUid, a
            // wrong password gives 30004, and registering the same mobile again gives 30003.
            var login = Api.Post("User/UserLogin", new { uname = m, upwd = "pw" + m });
            Assert.Equal(uid, (int)login["data"]["id"]);
            Assert.Equal(m, (string)Api.Post("User/GetMobileByUid", null, (string)login["token"])["msg"]);
            Assert.Equal(30004, St(Api.Post("User/UserLogin", new { uname = m, upwd = "wrong1" })));
            Assert.Equal(30003, St(Api.Post("User/UserMobileReg", new { mobile = m, upwd = "abc123x" })));
            // The body's id and uname do not match the caller, yet the renewed token still
            // resolves to the caller's mobile, so the token, not the body, decides the user.
            var renewed = (string)Api.Post("User/GetToken", new { id = uid + 1, uname = "x" }, token)["msg"];
            Assert.Equal(m, (string)Api.Post("User/GetMobileByUid", null, renewed)["msg"]);
        }

        [Fact]
        public void ActionsBehindLoginRefuseAMissingOrForgedToken()
        {
            // No token produces the not-logged-in message. A token that cannot be valid, such as
            // abc.def, gets 30001 just like a missing one.
            Assert.Equal("未登录或登录已超时，请重新登录", (string)Api.Post("User/GetMobileByUid")["msg"]);
            Assert.Equal(30001, St(Api.Post("User/DelUser", null, "abc.def")));
            Assert.Equal(30001, St(Api.Post("User/BindPhoneByEdit", new { mobile = "x" })));
            Assert.Equal(30001, St(Api.Post("User/GetToken", new { id = 1, uname = "x" })));
        }

        [Fact]
        public void NameAndEmailRegistrationFollowsItsRules()
        {
            var name = "u" + NewMobile();
            // UserReg returns the new id in msg, and logging in with the email as uname returns
            // the same id. Reusing the name gives 30004, and the digits-only password gives 30011.
            var r = Api.Post("User/UserReg", new { uname = name, email = name + "@mail.example", upwd = "abc1234" });
            Assert.Equal(r["msg"], Api.Post("User/UserLogin", new { uname = name + "@mail.example", upwd = "abc1234" })["data"]["id"].ToString());
            Assert.Equal(30004, St(Api.Post("User/UserReg", new { uname = name, email = "a@mail.example", upwd = "abc1234" })));
            Assert.Equal(30011, St(Api.Post("User/UserReg", new { uname = "x" + name, email = "x" + name + "@mail.example", upwd = "1234567" })));
            // The reset email is accepted only when the name and email match. A different email
            // gives 30003.
            Assert.Equal(10001, St(Api.Post("User/SendResetPwdEmail", new { uname = name, email = name + "@mail.example" })));
            Assert.Equal(30003, St(Api.Post("User/SendResetPwdEmail", new { uname = name, email = "no" + name + "@mail.example" })));
        }

        [Fact]
        public void SmsCodeLoginRegistersAnUnknownMobileAndTextsThePassword()
        {
            var m = NewMobile();
            Assert.Equal("短信发送成功", (string)SendCode(m)["msg"]);
            // NewCode reads the code just sent to m. A wrong code gives 30006, while the right one
            // logs in a mobile that had no account, with type2 1, and the SMS stub then holds a
            // text with a password.
            var code = NewCode(m);
            Assert.Equal(30006, St(Api.Post("User/UserLoginByPhone", new { mobile = m, smsCode = "x" })));
            var r = Api.Post("User/UserLoginByPhone", new { mobile = m, smsCode = code });
            Assert.Equal(1, (int)r["data"]["type2"]);
            Assert.Contains("密码：", Get("stubs/Sms.ashx?mobile=" + m));
            // The same code cannot be used a second time (30005).
            Assert.Equal(30005, St(Api.Post("User/UserLoginByPhone", new { mobile = m, smsCode = code })));
            // This endpoint takes the mobile plus "|0" as UTF-8 bytes in upper-case hex, so "1|0"
            // becomes "317C30". The two KeyIv variants take the same text encrypted.
            var hex = System.Convert.ToHexString(System.Text.Encoding.UTF8.GetBytes(NewMobile() + "|0"));
            Assert.Equal("短信发送成功", (string)Api.Post("User/SendPhoneCodeWithHex", new { mobile = hex })["msg"]);
            foreach (var a in new[] { "SendPhoneCodeWithKeyIvOfByj", "SendPhoneCodeWithKeyIvOfXyh" })
                Assert.Equal("短信发送成功", (string)Api.Post("User/" + a, new { mobile = Encrypt(NewMobile() + "|0") })["msg"]);
        }

        [Fact]
        public void SmsCodesAreRateLimitedAndNeedAWellFormedMobile()
        {
            var m = NewMobile();
            // Five sends to one mobile pass and the sixth gets 30004. A mobile that was not
            // encrypted gets 31001.
            for (int i = 0; i < 5; i++) Assert.Equal(10001, St(SendCode(m)));
            Assert.Equal(30004, St(SendCode(m)));
            Assert.Equal(31001, St(Api.Post("User/SendPhoneCodeWithKeyIv", new { mobile = "not-encrypted" })));
        }

        [Fact]
        public void PasswordChangesWithTheOldOneAndResetsByMobile()
        {
            var (uid, _, m) = Register();
            // UpdatePwd checks the current password in upwd2. UpdatePwdByMobile without smsCode
            // gives 30003, while a code from NewCode(m, 2) succeeds, and the new password then
            // logs in.
            Assert.Equal(30002, St(Api.Post("User/UpdatePwd", new { id = uid, upwd2 = "bad", upwd = "new1234x" })));
            Assert.Equal(10001, St(Api.Post("User/UpdatePwd", new { id = uid, upwd2 = "pw" + m, upwd = "new1234x" })));
            Assert.Equal(30003, St(Api.Post("User/UpdatePwdByMobile", new { mobile = m, upwd = "new5678x" })));
            Assert.Equal(10001, St(Api.Post("User/UpdatePwdByMobile", new { mobile = m, upwd = "new5678x", smsCode = NewCode(m, 2) })));
            Assert.Equal(10001, St(Api.Post("User/UserLogin", new { uname = m, upwd = "new5678x" })));
        }

        [Fact]
        public void WeChatAccountMergesIntoTheMobileAccountOnBinding()
        {
            var openid = "wx" + NewMobile();
            // GetWxLogin creates an account for an unknown openid, which XspWxLogin does not do
            // (30002). Binding a registered mobile returns the mobile account's id, later WeChat
            // logins resolve to it, and GetUserInfo on the old id gives 30001.
            int wxUid = (int)Api.Post("OtherUser/GetWxLogin", new { openid })["data"]["id"];
            Assert.Equal(30002, St(Api.Post("OtherUser/XspWxLogin", new { openid })));
            var (uid, _, m) = Register();
            var r = Api.Post("User/BindMobilePhoneHebing", new { id = wxUid, mobile = m, smsCode = NewCode(m), openid });
            Assert.Equal(uid, (int)r["data"]["id"]);
            Assert.Equal(uid, (int)Api.Post("OtherUser/GetWxLogin", new { openid })["data"]["id"]);
            Assert.Equal(30001, St(Api.Post("User/GetUserInfo", new { id = wxUid })));
        }

        [Fact]
        public void OneClickAndScanLogin()
        {
            var m = NewMobile();
            // The encrypted accessToken here is the mobile itself, and the returned token maps
            // back to it. A body with a non-mobile accessToken and no type gives 30001.
            var r = Api.Post("User/YijianLoginMobile", new { data = Encrypt(new { accessToken = m, type = 1 }) });
            Assert.Equal(m, (string)Api.Post("User/GetMobileByUid", null, (string)r["token"])["msg"]);
            Assert.Equal(30001, St(Api.Post("User/YijianLoginMobile", new { data = Encrypt(new { accessToken = "x" }) })));
            // Scan login answers status 200 rather than the 10001 used elsewhere.
            Assert.Equal(200, St(Api.Post("User/UserLoginByScan", new { channel = "c" + m, content = "ok" })));
        }

        [Fact]
        public void CaptchaPageGatesTheSmsCode()
        {
            var m = NewMobile();
            // The captcha page reports success 0. Verify gives 30001 without geetest_validate and
            // 10001 with it.
            Assert.Contains("\"success\":0", Get("page/ashx/GeeTestCaptcha.ashx"));
            var q = "page/ashx/GeeTestVerify.ashx?testType=0&mobile=" + m + "&geetest_challenge=c&geetest_seccode=s";
            Assert.Contains("30001", Get(q));
            Assert.Contains("10001", Get(q + "&geetest_validate=v"));
        }

        [Fact]
        public void MobileChangesAndAccountDeletesWithTheToken()
        {
            var (_, token, m) = Register();
            var m2 = NewMobile();
            // The new mobile is sent encrypted along with a code from NewCode(m2, 1), and the
            // existing token then maps to m2. After DelUser, logging in with m2 and the original
            // password gives 30003.
            Api.Post("User/BindPhoneByEdit", new { mobile = Encrypt(m2), smsCode = NewCode(m2, 1) }, token);
            Assert.Equal(m2, (string)Api.Post("User/GetMobileByUid", null, token)["msg"]);
            Assert.Equal(10001, St(Api.Post("User/DelUser", null, token)));
            Assert.Equal(30003, St(Api.Post("User/UserLogin", new { uname = m2, upwd = "pw" + m })));
        }

        [Fact]
        public void UserPageShowsCountsStateAndRecommendation()
        {
            var (uid, _, _) = Register();
            // A new user has zero fans and an empty fans list (30002). UpdateTuijian's status is
            // not checked, only the value GetTuijian returns afterwards, and a data field that is
            // not encrypted gives 30001.
            Assert.Equal(0, (int)Api.Post("User/GetUserPageInfo", new { uid })["data"]["fansCount"]);
            Assert.Equal(30002, St(Api.Post("User/GetFansListByPage", new { uid })));
            Api.Post("User/UpdateTuijian", new { data = Encrypt(new { uid, tuijian = 1 }) });
            Assert.Equal("1", (string)Api.Post("User/GetTuijian", new { data = Encrypt(new { uid }) })["msg"]);
            Assert.Equal(30001, St(Api.Post("User/GetUserState", new { data = "bad" })));
        }
    }
}
