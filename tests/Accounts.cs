using System;
using System.Security.Cryptography;
using System.Text;
using Newtonsoft.Json;

namespace Tests
{
    /// <summary>Fresh accounts through the API, and the app's AES text (Web.config AesKey/AesIv).</summary>
    public static class Accounts
    {
        static readonly Random Rnd = new Random();

        public static string NewMobile() { lock (Rnd) return "13" + Rnd.Next(100000000, 999999999); }

        /// <summary>Registers a fresh mobile user (type 0 seeker, 1 company); password is "pw" + mobile.</summary>
        public static (int uid, string token, string mobile) Register(int type = 0)
        {
            var m = NewMobile();
            var r = Api.Post("User/UserMobileReg", new { mobile = m, upwd = "pw" + m, type });
            return ((int)r["msg"], (string)r["token"], m);
        }

        /// <summary>AESOperator.Encrypt of a string, or of an object's JSON (ParaEncrypt.data).</summary>
        public static string Encrypt(object value)
        {
            using var aes = Aes.Create();
            aes.Key = Encoding.UTF8.GetBytes("jdzjAesKey160000");
            aes.IV = Encoding.UTF8.GetBytes("jdzjAesIv1600000");
            var data = Encoding.UTF8.GetBytes(value as string ?? JsonConvert.SerializeObject(value));
            var bytes = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }

        /// <summary>Asks for an SMS code for the mobile; returns the answer.</summary>
        public static Newtonsoft.Json.Linq.JObject SendCode(string mobile, int type = 0) =>
            Api.Post("User/SendPhoneCodeWithKeyIv", new { mobile = Encrypt(mobile + "|" + type), type });

        /// <summary>Asks for an SMS code for the mobile and reads it back from the SMS stand-in's record.</summary>
        public static string NewCode(string mobile, int type = 0)
        {
            SendCode(mobile, type);
            var texts = Api.Get("stubs/Sms.ashx?mobile=" + mobile).Content.ReadAsStringAsync().Result;
            return System.Linq.Enumerable.Last(System.Text.RegularExpressions.Regex.Matches(texts, "验证码为(\\d{6})")).Groups[1].Value;
        }
    }
}
