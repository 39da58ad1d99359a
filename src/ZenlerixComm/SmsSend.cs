/*
 * Sends SMS by form-posting mobile and content to the gateway URL in the SmsUrl setting, always
 * returning a JSON string whose Result and Message fields GetNum and GetCh read back. PostSMS is
 * the shared HTTP helper; it turns errors into an empty string, which SendMessage replaces with a
 * Result -1 reply.
 */
using System;
using System.Configuration;
using System.Net;
using System.Text;
using Newtonsoft.Json.Linq;

namespace ZenlerixComm
{
    /// <summary>
    /// 短信发送（短信网关地址取自 Web.config 的 SmsUrl）及通用 HTTP POST
    /// </summary>
    public static class SmsSend
    {
        /// <summary>
        /// 发送短信，返回网关的结果 JSON：{"Result":0,"Message":"..."}，0 为成功
        /// </summary>
        public static string SendMessage(string mobile, string content)
        {
            // Escaping keeps an '&' or '=' in the content from splitting the form fields; a null
            // value is sent as empty.
            var body = "mobile=" + Uri.EscapeDataString(mobile ?? "") + "&content=" + Uri.EscapeDataString(content ?? "");
            var str = PostSMS(ConfigurationManager.AppSettings["SmsUrl"], body, 0, "utf-8", "");
            return string.IsNullOrEmpty(str) ? "{\"Result\":-1,\"Message\":\"短信网关无响应\"}" : str;
        }

        /// <summary>
        /// 结果码
        /// </summary>
        public static string GetNum(string sendResult)
        {
            // The default "-1" matches the Result of the reply built for an unanswered request.
            return Field(sendResult, "Result", "-1");
        }

        /// <summary>
        /// 结果说明
        /// </summary>
        public static string GetCh(string sendResult)
        {
            return Field(sendResult, "Message", "");
        }

        private static string Field(string json, string name, string def)
        {
            try
            {
                // Null, invalid JSON or a non-object value throws and yields the default; a
                // missing field also yields the default.
                var token = JObject.Parse(json)[name];
                return token == null ? def : token.ToString();
            }
            catch (Exception)
            {
                return def;
            }
        }

        /// <summary>
        /// HTTP POST，format 为 1 时按 JSON 提交；失败返回空字符串
        /// </summary>
        public static string PostSMS(string url, string postData, int format, string charset, string jsonBase64)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    // An unknown charset name throws and is caught, so the call returns "".
                    var enc = Encoding.GetEncoding(string.IsNullOrEmpty(charset) ? "utf-8" : charset);
                    wc.Encoding = enc;
                    // format 1 sends application/json, any other value sends a form-encoded body.
                    wc.Headers[HttpRequestHeader.ContentType] = format == 1 ? "application/json" : "application/x-www-form-urlencoded";
                    return wc.UploadString(url, postData ?? "");
                }
            }
            catch (Exception ex)
            {
                // The failure is logged with the URL, and the caller sees only an empty string.
                CToolLog.WriteLog("PostSMS " + url + "：" + ex.Message);
                return "";
            }
        }
    }
}
