/*
 * xUnit tests that drive the company-side endpoints of a running HTTP API through Api.Post and
 * check each JSON reply by its status, msg or data fields. Every test but the listing one
 * registers fresh accounts with Accounts.Register, so those tests do not share user rows; the
 * listing test reads rows that must already sit in the database. Bodies go either as plain
 * anonymous objects or wrapped by E, which puts the Accounts.Encrypt output under a single data
 * key. Calls inside a test are ordered, because later assertions read what earlier calls wrote.
 */
using Newtonsoft.Json.Linq;
using Xunit;

namespace Tests
{
    public class CompanyTests
    {
        /// <summary>
        /// Tests call the same endpoint with and without the token to compare the two outcomes.
        /// </summary>
        static JObject P(string path, object body = null, string token = null) => Api.Post(path, body, token);
        /// <summary>
        /// Any reply passed here must carry a status field that converts to an int.
        /// </summary>
        static int S(JObject r) => (int)r["status"];
        static object E(object v) => new { data = Accounts.Encrypt(v) };

        [Fact]
        public void CompanyEditsAndReadsItsProfile()
        {
            // The third tuple item is the registration mobile, which the profile read below must
            // echo as its phone.
            var (uid, token, mobile) = Accounts.Register(1);
            // The same check returns 30003 before the edit and 10001 after it, so the pair
            // brackets the edit below.
            Assert.Equal(30003, S(P("Company/GetCompanyBaseInfoISFinish", new { uid }, token)));
            Assert.Equal(10001, S(P("Company/EditComInfoE", E(new { uid, name = "甲公司" + uid, lxr = "张三", address = "保定", tradeid = 1, sizeid = 2, porpertyid = 2 }), token)));
            // No token is sent here; name comes from the edit above, phone from the account rather
            // than from any edited field.
            var r = P("Company/GetComInfo", new { uid });
            Assert.Equal(new[] { "甲公司" + uid, mobile }, new[] { (string)r["data"]["name"], (string)r["data"]["phone"] });
            Assert.Equal(10001, S(P("Company/GetCompanyBaseInfoISFinish", new { uid }, token)));
            // An empty name must be turned away with 30001.
            Assert.Equal(30001, S(P("Company/EditComInfo", new { uid, name = "" }, token)));
            var (other, _, _) = Accounts.Register(1);
            // Edits a second account's uid while holding the first account's token, which must
            // yield 30003.
            Assert.Equal(30003, S(P("Company/EditComInfo1", new { uid = other, name = "乙" }, token)));
        }

        [Fact]
        public void PhoneWeixinAndJobSyncRequest()
        {
            var (uid, token, _) = Accounts.Register(1);
            // Its reply is not checked; the read on the next line proves the value was stored.
            P("Company/UpdateCompanyWeixin", new { uid, weixin = "wx" + uid }, token);
            Assert.Equal("wx" + uid, (string)P("Company/GetCompanyWeixinShouji", new { uid }, token)["data"]["weixin"]);
            // The sync request is then visible as the msg string "1" of the matching getter.
            Assert.Equal(10001, S(P("Company/EditJobtongbu", new { uid }, token)));
            Assert.Equal("1", (string)P("Company/GetCompanyJobtongbu", new { uid }, token)["msg"]);
        }

        [Fact]
        public void AgencyCheckNeedsItsSignature()
        {
            var (uid, token, _) = Accounts.Register(1);
            P("Company/EditComInfo", new { uid, name = "丙公司" + uid }, token);
            // With the login token the existence check returns 30001, even though the name was
            // just stored.
            Assert.Equal(30001, S(P("Company/ExistsCompanyWithoutJallara", new { name = "丙公司" + uid }, token)));
            // CreatGenerateToken takes no body or token, and its top-level token field is the
            // value the check needs.
            var sig = (string)P("Company/CreatGenerateToken")["token"];
            Assert.Equal(10001, S(P("Company/ExistsCompanyWithoutJallara", new { name = "丙公司" + uid }, sig)));
        }

        [Fact]
        public void CompanyListingsComeFromTheDatabase()
        {
            // Expected values are fixed rows in the database, so changing that data changes these
            // counts and names.
            Assert.Contains("国家电网有限公司", P("Company/GetIndex500QiangList")["dataList"].ToString());
            Assert.Equal(2, (int)P("Company/GetTycComList")["count"]);
            Assert.Equal("中国工商银行股份有限公司", (string)P("Company/GetCompanyListByPage", E(new { keyword = "工商" }))["dataList"][0]["name"]);
        }

        [Fact]
        public void VideoAppCompanyIsAddedOnce()
        {
            var (uid, token, _) = Accounts.Register(1);
            // The first add for a uid succeeds; the encrypted add for the same uid that follows
            // gets 30003.
            Assert.Equal(10001, S(P("Company/AddCompanyInfo", new { uid, name = "丁公司", isbianyi = 1 }, token)));
            Assert.Equal(30003, S(P("Company/AddCompanyInfoE", E(new { uid, name = "丁公司" }), token)));
            // Both the plain and the encrypted edit are sent without a token and must return
            // 30001.
            Assert.Equal(30001, S(P("Company/EditCompanyInfo", new { uid, name = "戊公司" })));
            Assert.Equal(30001, S(P("Company/EditCompanyInfoE", E(new { uid, name = "戊公司" }))));
            Assert.Equal("1", (string)P("Company/CheckCompanyIdentified", new { uid })["msg"]);
        }

        [Fact]
        public void HrSubAccountsAreManaged()
        {
            var (uid, token, _) = Accounts.Register(1);
            // The HR row id comes back as data.id and is reused for the edit and both deletes.
            var id = (int)P("CompanyHr/AddCompanyHr", new { uid, name = "王HR" }, token)["data"]["id"];
            // The company id differs from the account uid; the comid-based endpoints take this
            // value instead.
            var comid = (int)P("Company/GetComInfo", new { uid })["data"]["id"];
            P("CompanyHr/AddCompanyHrjm", new { comid, name = "赵HR" }, token);
            P("CompanyHr/EditCompanyHr", new { uid, id, zhiwei = "经理" }, token);
            // Sent without a token, so 总监 is never stored and the list below still shows 经理.
            Assert.Equal(30001, S(P("CompanyHr/EditCompanyHrjm", new { comid, id, zhiwei = "总监" })));
            var list = P("CompanyHr/GetCompanyHrList", new { uid })["dataList"];
            // The row added second, through the comid endpoint, is expected first in the list.
            Assert.Equal("赵HR,王HR/经理", list[0]["name"] + "," + list[1]["name"] + "/" + list[1]["zhiwei"]);
            Assert.Equal(10001, S(P("CompanyHr/DelCompanyHr", new { uid, id }, token)));
            // Deleting the same id again finds nothing and returns 30002.
            Assert.Equal(30002, S(P("CompanyHr/DelCompanyHr", new { uid, id }, token)));
            // An unknown comid is turned away with 30001 even though a token is sent.
            Assert.Equal(30001, S(P("CompanyHr/AddCompanyHrjm", new { comid = 999999, name = "x" }, token)));
        }

        [Fact]
        public void PhotosProductsTeamAndSubsidies()
        {
            var (uid, token, _) = Accounts.Register(1);
            P("CompanyPic/AddCompanyPic", new { uid, pic = "/a.jpg" }, token);
            P("CompanyProduct/AddCompanyProduct", new { uid, name = "产品" }, token);
            // A team member with an empty name is turned away; the other adds are not checked
            // until read back.
            Assert.Equal(30001, S(P("CompanyTeam/AddCompanyTeam", new { uid, name = "" }, token)));
            Assert.Equal("/a.jpg", (string)P("CompanyPic/GetCompanyPicList", new { uid })["dataList"][0]["pic"]);
            Assert.Equal("产品", (string)P("CompanyProduct/GetCompanyProductList", new { uid })["dataList"][0]["name"]);
            var a = (int)P("CompanyButie/AddCompanyButie", new { uid, title = "补贴", money = 500 }, token)["data"]["id"];
            var b = (int)P("CompanyButie/AddCompanyButie", new { uid, title = "补贴2", money = 300 }, token)["data"]["id"];
            Assert.Equal(2, (int)P("CompanyButie/GetCompanyButieList", new { uid })["count"]);
            // Without a token the batch delete returns 30001 and removes nothing.
            Assert.Equal(30001, S(P("CompanyButie/DelCompanyButieMore", new { uid, ids = a.ToString() })));
            // ids holds two real ids and "x"; msg reports 2 deleted, so the non-numeric entry adds
            // nothing to the count.
            Assert.Equal("2", (string)P("CompanyButie/DelCompanyButieMore", new { uid, ids = a + "," + b + ",x" }, token)["msg"]);
            // With both rows gone, the list call returns 30002.
            Assert.Equal(30002, S(P("CompanyButie/GetCompanyButieList", new { uid })));
            Assert.Equal(30002, S(P("CompanyEmail/GetCompanyEmailList", new { uid }, token)));
        }

        [Fact]
        public void LicenceUploadGoesToReview()
        {
            var (uid, token, _) = Accounts.Register(1);
            // A new account has no licence yet, so the status read returns 30002.
            Assert.Equal(30002, S(P("BusinessLicense/GetBusinessLicenseStatus", new { uid }, token)));
            Assert.Equal(30001, S(P("BusinessLicense/AddOrEditBusinessLicenseE", E(new { uid, pic = "" }), token)));
            Assert.Equal(10001, S(P("BusinessLicense/AddOrEditBusinessLicenseV3", E(new { uid, pic = "/l.jpg", name = "戊公司" }), token)));
            // Right after upload both status readers report licenseStatus 0.
            Assert.Equal(0, (int)P("BusinessLicense/GetBusinessLicenseStatusByType", E(new { uid, type = 1 }), token)["licenseStatus"]);
            Assert.Equal(0, (int)P("Company/GetAppCenterInfo", new { uid })["licenseStatus"]);
        }

        [Fact]
        public void HrClaimsAnExistingCompany()
        {
            var (uid, token, _) = Accounts.Register(1);
            // Claiming by an existing company name succeeds; a second claim by cid gets 30003, and
            // an unknown name gets 30002.
            Assert.Equal(10001, S(P("Renling/AddRenling", E(new { uid, name = "国家电网有限公司" }), token)));
            Assert.Equal(30003, S(P("Renling/AddRenling", E(new { uid, cid = 1 }), token)));
            Assert.Equal(30002, S(P("Renling/AddRenling", E(new { uid, name = "无此公司" }), token)));
        }
    }
}
