/*
 * Static settings for the payment API, filled from appSettings when the class is first used;
 * CHARSET and SIGNTYPE are fixed literals, not read from configuration.
 */
using System.Configuration;

namespace Aop.Api
{
    /// <summary>
    /// 支付宝配置（应用 id、密钥、字符集、签名方式），取自 Web.config，未配置时为空
    /// </summary>
    public static class Config
    {
        public static string APPID = ConfigurationManager.AppSettings["AlipayAppId"] ?? "";
        public static string APP_PRIVATE_KEY = ConfigurationManager.AppSettings["AlipayPrivateKey"] ?? "";
        public static string ALIPAY_PUBLIC_KEY = ConfigurationManager.AppSettings["AlipayPublicKey"] ?? "";
        /// <summary>
        /// Reads the same appSettings key as ALIPAY_PUBLIC_KEY, so both start equal.
        /// </summary>
        public static string ALIPAY_PUBLIC_KEY_ZFB = ConfigurationManager.AppSettings["AlipayPublicKey"] ?? "";
        public static string CHARSET = "utf-8";
        public static string SIGNTYPE = "RSA2";
    }
}
