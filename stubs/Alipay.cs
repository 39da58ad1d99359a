// Stand-in for the Alipay OpenAPI SDK (Aop.Api, "AopSdk"): billing stand-in with only the members the code calls.
// SdkExecute builds the app-pay order string (unsigned: no merchant key here); every signature check answers
// unverified (RSACheckV1 returns false), so no notification is ever taken as paid.
using System;
using System.Collections.Generic;
using System.Linq;
using Newtonsoft.Json;

namespace Aop.Api
{
    public abstract class AopObject { }

    public abstract class AopResponse
    {
        public string Body { get; set; }
    }

    public interface IAopRequest<T> where T : AopResponse
    {
        string GetApiName();
        IDictionary<string, string> GetParameters();
    }

    public interface IAopClient
    {
        T SdkExecute<T>(IAopRequest<T> request) where T : AopResponse, new();
    }

    public class DefaultAopClient : IAopClient
    {
        private readonly string appId, format, version, signType, charset;

        public DefaultAopClient(string serverUrl, string appId, string privateKey, string format, string version, string signType, string alipayPublicKey, string charset, bool keyFromFile)
        {
            this.appId = appId; this.format = format; this.version = version; this.signType = signType; this.charset = charset;
        }

        /// <summary>
        /// The private and Alipay public keys are ignored, so the order string has no sign
        /// parameter, unlike the Alipay SDK, which signs it.
        /// </summary>
        public T SdkExecute<T>(IAopRequest<T> request) where T : AopResponse, new()
        {
            var p = new SortedDictionary<string, string>(request.GetParameters())
            {
                { "app_id", appId }, { "method", request.GetApiName() }, { "format", format }, { "charset", charset },
                { "sign_type", signType }, { "timestamp", DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss") }, { "version", version }
            };
            return new T { Body = string.Join("&", p.Where(kv => !string.IsNullOrEmpty(kv.Value)).Select(kv => kv.Key + "=" + Uri.EscapeDataString(kv.Value))) };
        }
    }
}

namespace Aop.Api.Domain
{
    public class AlipayTradeAppPayModel : Aop.Api.AopObject
    {
        [JsonProperty("body")] public string Body { get; set; }
        [JsonProperty("subject")] public string Subject { get; set; }
        [JsonProperty("total_amount")] public string TotalAmount { get; set; }
        [JsonProperty("product_code")] public string ProductCode { get; set; }
        [JsonProperty("out_trade_no")] public string OutTradeNo { get; set; }
        [JsonProperty("timeout_express")] public string TimeoutExpress { get; set; }
    }
}

namespace Aop.Api.Response
{
    public class AlipayTradeAppPayResponse : Aop.Api.AopResponse { }
}

namespace Aop.Api.Request
{
    public class AlipayTradeAppPayRequest : Aop.Api.IAopRequest<Aop.Api.Response.AlipayTradeAppPayResponse>
    {
        private Aop.Api.AopObject bizModel;
        private string notifyUrl;

        public void SetBizModel(Aop.Api.AopObject model) { bizModel = model; }
        public void SetNotifyUrl(string url) { notifyUrl = url; }
        public string GetApiName() { return "alipay.trade.app.pay"; }

        public IDictionary<string, string> GetParameters()
        {
            return new Dictionary<string, string> { { "biz_content", bizModel == null ? null : JsonConvert.SerializeObject(bizModel) }, { "notify_url", notifyUrl } };
        }
    }
}

namespace Aop.Api.Util
{
    public static class AlipaySignature
    {
        /// <summary>Signature check of a notification: the stand-in verifies nothing.</summary>
        public static bool RSACheckV1(IDictionary<string, string> parameters, string publicKey, string charset, string signType, bool keyFromFile)
        {
            // Always false here, whereas the Alipay SDK returns true for a correctly signed
            // notification.
            return false;
        }
    }
}
