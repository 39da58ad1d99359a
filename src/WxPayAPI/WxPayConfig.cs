/*
 * Holds WeChat Pay settings as static fields read from appSettings when the class is first used; a
 * missing key gives an empty string, and the notify address is fixed in code.
 */
using System.Configuration;

namespace WxPayAPI
{
    /// <summary>
    /// 微信支付配置（应用 id、商户号、商户密钥、通知地址），取自 Web.config，未配置时为空
    /// </summary>
    public static class WxPayConfig
    {
        public static string APPID = ConfigurationManager.AppSettings["WxPayAppId"] ?? "";
        public static string MCHID = ConfigurationManager.AppSettings["WxPayMchId"] ?? "";
        public static string KEY = ConfigurationManager.AppSettings["WxPayKey"] ?? "";
        public static string NOTIFY_URL = "https://api.recruit.example/AppPay/wxPayNotify.aspx";
    }
}
