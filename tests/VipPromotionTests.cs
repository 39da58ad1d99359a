/*
 * Integration tests that drive the VIP, check-in points, job refresh, job pinning and resume and
 * promotion endpoints through posted requests and assert on the returned JSON. Each test registers
 * fresh accounts with Accounts.Register, so balances start from that account's initial state.
 * Within a test the order of calls matters: a check-in credits points that a later refresh or pin
 * spends, and a purchase changes what a later quote returns.
 */
using System.Linq;
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class VipPromotionTests
    {
        /// <summary>
        /// Forwards to Api.Post. Body and token are optional, so calls that omit the token exercise
        /// the unauthenticated path of an endpoint.
        /// </summary>
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        /// <summary>
        /// Wraps the payload under a data property after passing it through Accounts.Encrypt. Only
        /// some endpoints are called in this shape; the rest receive plain objects.
        /// </summary>
        static object E(object o) => new { data = Accounts.Encrypt(o) };
        static int S(JObject r) => (int)r["status"];

        /// <summary>
        /// Creates a job with the given token and returns its id. It relies on the response msg
        /// carrying that id as a decimal string, and int.Parse fails the test if it does not.
        /// </summary>
        static int Job(string token, string name)
        {
            var r = P("ReleaseJob/AddReleaseJobV2", new { jobname = name, content = "x", type = 1 }, token);
            return int.Parse((string)r["msg"]);
        }

        [Fact]
        public void UsersSeeTheirVipLevelTypesPricesAndQuotas()
        {
            var (uid, _, _) = Accounts.Register(1);
            var vip = P("UserVip/GetAccountVipInfo", new { uid })["data"];
            Assert.Equal("普通企业", (string)vip["cardname"]);
            Assert.Equal(3, (int)vip["callsurplus"]);
            Assert.Equal("3", (string)P("UserVip/GetUserReleaseTop", new { uid })["msg"]);
            // A uid of 0 must be rejected with status 30001 rather than returning VIP data.
            Assert.Equal(30001, S(P("UserVip/GetAccountVipInfo", new { uid = 0 })));
            // Assert.Equal compares sequences in order, so the VIP list must contain exactly
            // levels 1 and then 2.
            Assert.Equal(new[] { 1, 2 }, P("UserVip/GetVipList")["dataList"].Select(x => (int)x["level"]));
            Assert.Contains(P("UserVip/GetProductPriceInfo")["dataList"], x => (string)x["code"] == "refresh");

            var (seeker, _, _) = Accounts.Register(0);
            Assert.Equal("普通会员", (string)P("UserVip/GetVipLevel", E(new { uid = seeker }))["data"]["cardname"]);
            // The same endpoint returns 30002 for this account and for a Register(2) account, but
            // 30001 for a uid that was never registered.
            Assert.Equal(30002, S(P("UserVip/GetSmsOrder", new { uid = seeker })));
            Assert.Equal(30001, S(P("UserVip/GetSmsOrder", new { uid = 999999 })));
            Assert.Equal(30002, S(P("UserVip/GetSmsOrder", new { uid = Accounts.Register(2).uid })));
        }

        [Fact]
        public void CheckInEarnsPointsOncePerDayAndFinishesTheTask()
        {
            var (uid, token, _) = Accounts.Register(0);
            Assert.Equal("0", (string)P("IntegralRecord/GetIsHasQiandao", new { uid })["msg"]);
            // The anonymous call runs first and returns 30001, so it does not use up the day's
            // single check-in before the authenticated call.
            Assert.Equal(30001, S(P("IntegralRecord/Qiandao")));
            Assert.Equal(10, (int)P("IntegralRecord/Qiandao", new { }, token)["integral"]);
            // A second check-in on the same day returns 30002, and the balance stays at the 10
            // points from the first.
            Assert.Equal(30002, S(P("IntegralRecord/Qiandao", new { }, token)));
            Assert.Equal("1", (string)P("IntegralRecord/GetIsHasQiandao", new { uid })["msg"]);
            var day = P("Renwu/GetEveryDayRenwuInfo", new { }, token);
            Assert.Equal(1, (int)day["dataList"].First(x => (string)x["name"] == "签到")["isfinish"]);
            Assert.Equal(10, (int)day["integral"]);
            Assert.DoesNotContain(P("IntegralRecord/GetHasNotIntegralList", new { uid })["dataList"], x => (string)x["rec_Des"] == "签到");
            Assert.Equal(2, P("Renwu/GetRenwuList", new { uid, type = 2 })["dataList"].Count());
        }

        [Fact]
        public void RefreshSpendsPointsOnlyWhenTheBalanceIsEnough()
        {
            var (_, token, _) = Accounts.Register(1);
            var (_, other, _) = Accounts.Register(1);
            int id = Job(token, "刷新职位");
            Assert.Equal(10, (int)P("ReleaseJobRefresh/GetIntegralByRefreshJob", new { jobids = id + "" }, token)["num"]);
            // The quoted cost is 10 points, and a new account with no check-in cannot pay it.
            Assert.Equal("积分不足", (string)P("ReleaseJobRefresh/AddReleaseJobRefresh", new { jobids = id + "" }, token)["msg"]);
            P("IntegralRecord/Qiandao", new { }, token);
            // Posting the same job id with the second account's token yields 30002 instead of a
            // refresh.
            Assert.Equal(30002, S(P("ReleaseJobRefresh/AddReleaseJobRefresh", new { jobids = id + "" }, other)));
            // With type 2 the request fails with a different message even though the points now
            // cover the cost.
            Assert.Equal("点数不足", (string)P("ReleaseJobRefresh/AddReleaseJobRefresh", new { jobids = id + "", type = 2 }, token)["msg"]);
            var r = P("ReleaseJobRefresh/AddReleaseJobRefresh", new { jobids = id + "" }, token);
            Assert.Equal(10001, S(r));
            Assert.Equal(0, (int)r["balance"]);
            Assert.Single(P("ReleaseJobRefresh/GetAccountByRefresh", new { }, token)["dataList"]);
        }

        [Fact]
        public void PinnedJobTakesTheKeywordSlotAndSpendsPoints()
        {
            var (uid, token, _) = Accounts.Register(1);
            int id = Job(token, "置顶职位");
            // The key includes the uid, so the keyword slot used here is distinct for each
            // registered account.
            string key = "k" + uid;
            var days = P("ReleaseJobTopZhekou/GetZhekouDaysList", new { uid, location = 0 }, token)["dataList"];
            Assert.Equal(5, (int)days.First(x => (int)x["days"] == 1)["integral"]);
            var top = new { jobid = id, location = 0, city = 4, key, days = 1 };
            Assert.Equal("积分不足", (string)P("ReleaseJobTop/AddJobTop", top, token)["msg"]);
            P("IntegralRecord/Qiandao", new { }, token);
            // The start date is quoted before buying. It must equal the sdate of the new pin and
            // must change once the slot is taken.
            var first = (string)P("ReleaseJobTopInfo/GetTopKeySdate", new { uid, location = 0, city = 4, key, days = 1 })["msg"];
            var r = P("ReleaseJobTop/AddJobTop", top, token);
            Assert.Equal(first, (string)r["data"]["sdate"]);
            // The balance after check-in is 10 and the one-day pin costs 5, leaving 10 - 5 = 5.
            Assert.Equal(5, (int)P("UserVip/GetAccountVipInfo", new { uid })["data"]["integral"]);
            Assert.NotEqual(first, (string)P("ReleaseJobTopInfo/GetTopKeySdate", new { uid, location = 0, city = 4, key, days = 1 })["msg"]);
            Assert.Equal(30004, S(P("ReleaseJobTopInfo/GetTopKeySdate", new { uid, location = 0, city = 4, days = 1 })));
            Assert.Equal("北京市", (string)P("ReleaseJobTopInfo/GetJobTopCityList", new { key, location = 0 })["dataList"][0]["cityname"]);
            Assert.Equal(2, (int)P("ReleaseJobTopZhekou/GetZhekouDaysListV2", E(new { location = 0 }), token)["type"]);
            Assert.Equal("积分不足", (string)P("ReleaseJobTop/AddJobTop", top, token)["msg"]);
            // The V2 call passes uid in the body with no token and returns an order whose state is
            // 0.
            var order = P("ReleaseJobTop/AddJobTopV2", new { uid, jobid = id, location = 0, city = 5, key, days = 7 })["data"];
            Assert.Equal(0, (int)order["state"]);
            Assert.Equal(30002, S(P("ReleaseJobTopInfo/GetJobTopCityList", new { key, location = 1 })));
            Assert.Equal(30003, S(P("ReleaseJobTop/AddJobTop", new { jobid = id, location = 0, city = 4, key, days = 5 }, token)));
        }

        [Fact]
        public void ResumePinDiscountsAndPromotionKeywords()
        {
            var (uid, token, _) = Accounts.Register(0);
            Assert.Equal(3, P("ResumeTopZhekou/GetZhekouDaysList", new { uid, lanmu = 1 }, token)["dataList"].Count());
            Assert.Equal("简历不存在", (string)P("UserVip/AddResumeRechargeV2", new { uid, resid = 999999, days = 7 })["msg"]);
            Assert.Contains(P("TuiguangKeywords/GetTgKeywords", new { })["dataList"], x => (string)x["name"] == "急聘");
            // The body is encrypted with E. A valid keyword paired with a news id that does not
            // exist is refused with a message, whereas the empty unencrypted body returns status
            // 30001.
            Assert.Equal("动态不存在", (string)P("TuiguangRecord/AddTuiguangRecord", E(new { newsid = 999999, keyword = "急聘" }), token)["msg"]);
            Assert.Equal(30001, S(P("TuiguangRecord/AddTuiguangRecord", new { }, token)));
        }
    }
}
