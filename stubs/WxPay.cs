// Stand-in for the WeChat Pay C# SDK library part (WxPayAPI: WxPayData, Notify, WxPayApi), billing stand-in with only the
// members the code calls. Building and signing the payment data (MD5) is real; every signature check answers unverified
// (CheckSign returns false) and every order query answers unpaid (trade_state NOTPAY), so no notification is taken as paid.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Web.UI;
using System.Xml;

namespace WxPayAPI
{
    public class WxPayData
    {
        private readonly SortedDictionary<string, object> values = new SortedDictionary<string, object>(StringComparer.Ordinal);

        public void SetValue(string key, object value) { values[key] = value; }
        public object GetValue(string key) { object v; return values.TryGetValue(key, out v) ? v : null; }
        public bool IsSet(string key) { return values.ContainsKey(key) && values[key] != null; }

        public string ToXml()
        {
            var sb = new StringBuilder("<xml>");
            foreach (var kv in values.Where(kv => kv.Value != null))
            {
                sb.Append(kv.Value is int ? "<" + kv.Key + ">" + kv.Value + "</" + kv.Key + ">" : "<" + kv.Key + "><![CDATA[" + kv.Value + "]]></" + kv.Key + ">");
            }
            return sb.Append("</xml>").ToString();
        }

        public string ToJson()
        {
            return Newtonsoft.Json.JsonConvert.SerializeObject(values);
        }

        public void FromXml(string xml)
        {
            var doc = new XmlDocument { XmlResolver = null };
            doc.LoadXml(xml);
            foreach (XmlNode node in doc.FirstChild.ChildNodes)
            {
                values[node.Name] = node.InnerText;
            }
        }

        /// <summary>MD5 signature over the sorted key=value pairs and the merchant key.</summary>
        public string MakeSign(string key)
        {
            var text = string.Join("&", values.Where(kv => kv.Key != "sign" && kv.Value != null && kv.Value.ToString() != "").Select(kv => kv.Key + "=" + kv.Value)) + "&key=" + key;
            using (var md5 = MD5.Create())
            {
                return string.Concat(md5.ComputeHash(Encoding.UTF8.GetBytes(text)).Select(b => b.ToString("X2")));
            }
        }

        /// <summary>Signature check of a notification: the stand-in verifies nothing.</summary>
        public bool CheckSign(string key) { return false; }
    }

    public class WxPayException : Exception
    {
        public WxPayException(string msg) : base(msg) { }
    }

    public class Notify
    {
        public Page page { get; set; }

        public Notify(Page page) { this.page = page; }

        /// <summary>Reads the notification XML from the request body; a body that fails the signature check throws.</summary>
        public WxPayData GetNotifyData()
        {
            var data = new WxPayData();
            string body;
            using (var reader = new StreamReader(page.Request.InputStream, Encoding.UTF8))
            {
                body = reader.ReadToEnd();
            }
            try
            {
                data.FromXml(body);
            }
            catch (XmlException)
            {
                throw new WxPayException("通知数据格式错误");
            }
            if (!data.CheckSign(WxPayConfig.KEY))
            {
                throw new WxPayException("签名验证失败");
            }
            return data;
        }

        public virtual void ProcessNotify() { }
    }

    public static class WxPayApi
    {
        /// <summary>Order query: the stand-in reaches no payment service and answers unpaid.</summary>
        public static WxPayData OrderQuery(WxPayData input)
        {
            var res = new WxPayData();
            res.SetValue("return_code", "SUCCESS");
            res.SetValue("result_code", "SUCCESS");
            res.SetValue("trade_state", "NOTPAY");
            res.SetValue("transaction_id", input.GetValue("transaction_id"));
            return res;
        }
    }
}
