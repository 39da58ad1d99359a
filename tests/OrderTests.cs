/*
 * Integration tests for orders, pay strings, payment notifications, invoices, bank cards and
 * withdrawals. They use Api.Post plus a raw HttpClient for the pages under AppPay. Sql changes one
 * database row directly, and Hex turns text into uppercase UTF-8 hex, the form order references
 * take in pay strings and notifications. Form and Page post to notify pages, and the first test
 * uses them to check that notifications with a made-up sign leave an order unpaid. The invoice
 * test marks an order paid through Sql before invoicing, and the using static import lets Register
 * and Encrypt be called without a prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using MySqlConnector;
using Newtonsoft.Json.Linq;
using Xunit;
using static Tests.Accounts;

namespace Tests
{
    public class OrderTests
    {
        /// <summary>
        /// One client is shared by all tests. It needs no BaseAddress, because Page and the GET
        /// below build full URLs from Api.BaseUrl.
        /// </summary>
        static readonly HttpClient Http = new HttpClient();
        static int St(JObject r) => (int)r["status"];
        /// <summary>What no action can do here (the billing stand-in never pays, no action rejects an invoice): one row update with @id.</summary>
        static void Sql(string sql, int id)
        {
            // The port comes from JDZJ_DB_PORT and falls back to 3316 when the variable is unset.
            // using var disposes the connection and the command when the method returns.
            using var c = new MySqlConnection("Server=127.0.0.1;Port=" + (Environment.GetEnvironmentVariable("JDZJ_DB_PORT") ?? "3316") + ";Database=jdzj;User ID=jdzj;Password=jdzj");
            c.Open();
            using var cmd = new MySqlCommand(sql, c);
            // The value is bound as a parameter, so every sql passed in must refer to @id.
            cmd.Parameters.AddWithValue("@id", id);
            cmd.ExecuteNonQuery();
        }
        /// <summary>
        /// Each UTF-8 byte becomes two uppercase hex digits. For example, 3;7; gives 333B373B.
        /// </summary>
        static string Hex(string s) => string.Concat(Encoding.UTF8.GetBytes(s).Select(b => b.ToString("X2")));
        /// <summary>
        /// Blocks on Result and returns the raw body text, because these pages do not answer JSON.
        /// </summary>
        static string Page(string path, HttpContent body) => Http.PostAsync(Api.BaseUrl + "/AppPay/" + path, body).Result.Content.ReadAsStringAsync().Result;
        /// <summary>
        /// out_trade_no is the hex of the prefix and the id, plus a fixed ;-led suffix unless the
        /// prefix is 0;. For example, prefix 0; with id 7 gives 303B37. The sign field holds a
        /// literal word rather than a computed signature.
        /// </summary>
        static string Form(string path, int id, string prefix) => Page(path, new FormUrlEncodedContent(new Dictionary<string, string> {
            { "out_trade_no", Hex(prefix + id + (prefix == "0;" ? "" : ";20260101")) }, { "trade_no", "T" + id }, { "trade_status", "TRADE_SUCCESS" }, { "total_amount", "20.00" }, { "sign", "forged" } }));

        [Fact]
        public void OrderGetsPayStringsAndAForgedNotificationLeavesItUnpaid()
        {
            var (uid, token, _) = Register(1);
            var r = Api.Post("UserOrder/AddIntegralRecharge", new { uid, type = 3, price = 20, wstype = 1 }, token);
            int id = (int)r["orderId"];
            // A price of 20 yields content 200, and okey2 holds an Alipay app pay string.
            Assert.Equal("200", (string)r["data"]["content"]);
            Assert.Contains("alipay.trade.app.pay", (string)r["okey2"]);
            // payType 2 gives an XML string whose total_fee is 2000 for the price of 20.
            Assert.Contains("<total_fee>2000</total_fee>", (string)Api.Post("UserOrder/GetZfbPayString", new { uid, id, payType = 2 })["okey"]);
            // The H5 pay string embeds the order reference as Hex of 3;id;.
            Assert.Contains(Hex("3;" + id + ";"), (string)Api.Post("UserOrder/GetPayStringOfH5", new { uid, id })["okey2"]);

            // Both form-posted notifications answer fail, and the XML notification answers FAIL.
            Assert.Equal("fail", Form("zfbPayNotify.aspx", id, "3;"));
            Assert.Equal("fail", Form("IntegralRecharge_notify_url.aspx", id, "0;"));
            Assert.Contains("FAIL", Page("wxPayNotify.aspx", new StringContent("<xml><transaction_id>1</transaction_id><out_trade_no>" + Hex("3;" + id + ";1") + "</out_trade_no><total_fee>2000</total_fee></xml>")));
            // The recharge page takes uid|id hex-encoded in para and renders a form containing
            // total_amount.
            Assert.Contains("total_amount", Http.GetStringAsync(Api.BaseUrl + "/AppPay/IntegralRecharge.aspx?para=" + Hex(uid + "|" + id)).Result);

            var o = Api.Post("UserOrder/GetUserOrderInfo", new { uid, id }, token)["data"];
            // After the notifications the order is still unpaid, and EffectOrder refuses it with
            // 30003.
            Assert.Equal(0, (int)o["ispay"]);
            Assert.Equal(30003, St(Api.Post("UserOrder/EffectOrder", new { uid, id }, token)));
        }

        [Fact]
        public void UserListsOpensAndDeletesOwnOrders()
        {
            var (uid, token, _) = Register(1);
            var vip = Api.Post("UserOrder/AddVip", new { uid, type = 1, level = 2, wstype = 2 }, token);
            // A level 2 VIP order of type 1 is priced at 2999.
            Assert.Equal(2999m, (decimal)vip["orderPrice"]);
            // An SMS order of price 5 gives content 50.
            Assert.Equal("50", (string)Api.Post("UserOrder/AddSmsOrder", new { uid, price = 5, payType = 1 })["data"]["content"]);
            // AddVipV4 takes the uid encrypted as paraId. Two years at level 2 come to 5998, twice
            // 2999.
            Assert.Equal(5998m, (decimal)Api.Post("UserOrder/AddVipV4", new { paraId = Encrypt(uid.ToString()), type = 2, level = 2, years = 2, payType = 1 })["orderPrice"]);
            // The three orders created above are all counted for this user.
            Assert.Equal(3, (int)Api.Post("UserOrder/GetUserOrderListByPage", new { uid }, token)["count"]);
            // With these filters exactly one of the three orders matches.
            Assert.Equal(1, (int)Api.Post("UserOrder/GetUserOrderListByPageV2", new { uid, type = 4, ispay = 0, iseffect = -1, invoiceID = 0 }, token)["count"]);

            var other = Register(1);
            // Another user cannot read this order and gets 30002.
            Assert.Equal(30002, St(Api.Post("UserOrder/GetUserOrderInfo", new { other.uid, id = (int)vip["orderId"] }, other.token)));
            // The id list mixes a real id with x. The call still succeeds and removes the VIP
            // order, leaving 2.
            Assert.Equal(10001, St(Api.Post("UserOrder/DelMoreUserOrder", new { uid, ids = vip["orderId"] + ",x" }, token)));
            Assert.Equal(2, (int)Api.Post("UserOrder/GetUserOrderListByPage", new { uid }, token)["count"]);
        }

        [Fact]
        public void OrderRulesRefuseBadInput()
        {
            var (uid, token, _) = Register(1);
            // An unknown type 9 and a price of 0 give 30001. An unknown uid, VIP level 9 and an
            // unknown resume give 30002.
            Assert.Equal(30001, St(Api.Post("UserOrder/AddIntegralRecharge", new { uid, type = 9, price = 20, wstype = 1 }, token)));
            Assert.Equal(30001, St(Api.Post("UserOrder/AddDouCountOrder", new { uid, price = 0 })));
            Assert.Equal(30002, St(Api.Post("UserOrder/AddMobileCountOrder", new { uid = 999999, price = 5 })));
            Assert.Equal(30002, St(Api.Post("UserOrder/AddVip", new { uid, type = 1, level = 9, wstype = 1 }, token)));
            Assert.Equal(30002, St(Api.Post("UserOrder/AddResumeTopOrder", new { uid, resid = 999999, days = 7, wstype = 1 }, token)));
        }

        [Fact]
        public void RechargeOptionsComeFromTheDatabase()
        {
            Assert.Equal(10001, St(Api.Post("JMoney/GetJMoneyList")));
            var normal = Api.Post("UserOrder/GetIntegralRechargeItemList")["dataList"];
            var shejiao = Api.Post("UserOrder/GetIntegralRechargeshejiaoItemList")["dataList"];
            // The two recharge lists split the same items by lx: 0 for normal and 1 for shejiao.
            Assert.All(normal, i => Assert.Equal(0, (int)i["lx"]));
            Assert.All(shejiao, i => Assert.Equal(1, (int)i["lx"]));
            // The registered user's SMS count per yuan is reported as 10 in msg.
            Assert.Equal("10", (string)Api.Post("UserOrder/GetSmsCountByOneYuan", null, Register().token)["msg"]);
        }

        [Fact]
        public void InvoiceNeedsPaidOrdersOfTheUser()
        {
            var (uid, token, _) = Register(1);
            int id = (int)Api.Post("UserOrder/AddIntegralRecharge", new { uid, type = 3, price = 20, wstype = 1 }, token)["orderId"];
            // An unpaid order cannot be invoiced (30003), an unknown invoice id gives 30002, and
            // listing without a token gives 30002.
            Assert.Equal(30003, St(Api.Post("Invoice/AddInvoice", new { uid, orderIds = id.ToString(), title = "某公司" }, token)));
            Assert.Equal(30002, St(Api.Post("Invoice/ReAddInvoice", new { uid, id = 999999, title = "某公司" }, token)));
            Assert.Equal(30002, St(Api.Post("Invoice/GetHasInvoiceListByPage", new { uid })));

            // No action marks this order paid here, so the row is updated directly before
            // invoicing.
            Sql("update jdzj_userorder set cxljdzj_ispay=1 where cxljdzj_id=@id", id);
            var inv = Api.Post("Invoice/AddInvoice", new { uid, orderIds = id.ToString(), title = "乙公司" }, token)["data"];
            // Without a tax number, taxNum comes back as an empty string.
            Assert.Equal(("乙公司", ""), ((string)inv["title"], (string)inv["taxNum"]));
            // The invoice row is set to status 2, after which ReAddInvoice accepts a request that
            // changes only the title.
            Sql("update jdzj_invoice set cxljdzj_status=2 where cxljdzj_id=@id", (int)inv["id"]);
            Assert.Equal("只改抬头", (string)Api.Post("Invoice/ReAddInvoice", new { uid, id = (int)inv["id"], title = "只改抬头" }, token)["data"]["title"]);
        }

        [Fact]
        public void BankCardsAndWithdrawalsOfAHeadhunter()
        {
            var (uid, token, _) = Register(1);
            var card = new { uid, name = "张三", bankName = "工商银行", cardNum = "6222000011112222" };
            // The card fields travel as one encrypted object, and the new card id is read from id.
            int cardId = (int)Api.Post("UserBankCard/AddBankCard", new { data = Encrypt(card) }, token)["id"];
            // Adding the same card again is refused with 30002.
            Assert.Equal(30002, St(Api.Post("UserBankCard/AddBankCard", new { data = Encrypt(card) }, token)));
            Assert.Equal(cardId, (int)Api.Post("UserBankCard/GetMyBankListByPage", new { data = Encrypt(new { uid }) }, token)["dataList"][0]["id"]);
            // Withdrawing 10 from the new card answers 30003, and an unknown card gives 30002.
            Assert.Equal(30003, St(Api.Post("UserTixian/AddUserTixian", new { data = Encrypt(new { uid, cardId, money = 10 }) }, token)));
            Assert.Equal(30002, St(Api.Post("UserTixian/AddUserTixian", new { data = Encrypt(new { uid, cardId = 999999, money = 10 }) }, token)));
            // Without a token, the withdrawal list and the statistics list both give 30002.
            Assert.Equal(30002, St(Api.Post("UserTixian/GetMyTixianListByPage", new { data = Encrypt(new { uid }) })));
            Assert.Equal(30002, St(Api.Post("UserBill/GetRpoTjTongjiList", new { data = Encrypt(new { uid }) })));
        }
    }
}
