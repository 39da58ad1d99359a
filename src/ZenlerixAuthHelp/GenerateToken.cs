/*
 * Issues and checks compact signed tokens: a payload is Base64Url-encoded, followed by '.' and the
 * Base64Url HMAC-SHA256 of that encoded text, keyed by the TokenSecret setting. GetToken and
 * GetTokenModel use this for user logins carrying an expiry in Unix seconds, while GenerateToken2
 * signs a "jigou|expiry" text with the same Sign/Verify pair. GenerateToken2.Check always reads
 * the token request header, GetTokenModel only when given an empty token. A malformed, tampered or
 * expired token yields null or false rather than an exception.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;
using System.Web;
using JALLARAModel;
using Newtonsoft.Json;

namespace ZenlerixAuthHelp
{
    /// <summary>
    /// 登录令牌：载荷（用户 id、用户名、禁止登录状态、过期时间）加 HMAC-SHA256 签名，密钥取自 Web.config（TokenSecret）
    /// </summary>
    public static class GenerateToken
    {
        /// <summary>
        /// Serialized as the token's JSON body; exp holds the expiry as Unix seconds.
        /// </summary>
        private class Payload
        {
            public int id { get; set; }
            public string uname { get; set; }
            public int state { get; set; }
            public long exp { get; set; }
        }

        /// <summary>
        /// 生成令牌，minutes 分钟后过期
        /// </summary>
        public static string GetToken(int uid, string uname, int denyLoginState, out DateTime expire, int minutes)
        {
            // The local time is turned into Unix seconds through DateTimeOffset with the local
            // offset, so exp is a correct absolute instant.
            expire = DateTime.Now.AddMinutes(minutes);
            var payload = new Payload { id = uid, uname = uname, state = denyLoginState, exp = new DateTimeOffset(expire).ToUnixTimeSeconds() };
            return Sign(JsonConvert.SerializeObject(payload));
        }

        /// <summary>
        /// 解析令牌；token 为空时取当前请求头 token。无效或过期时返回 null
        /// </summary>
        public static zenlerixUser GetTokenModel(string token)
        {
            // A null token makes Split throw inside Verify, which is caught and turned into null.
            var json = Verify(string.IsNullOrEmpty(token) ? RequestToken() : token);
            var payload = json == null ? null : JsonConvert.DeserializeObject<Payload>(json);
            // A token whose exp equals the current second is still accepted; only earlier values
            // count as expired.
            if (payload == null || payload.exp < DateTimeOffset.Now.ToUnixTimeSeconds())
            {
                return null;
            }
            return new zenlerixUser { id = payload.id, uname = payload.uname, denyloginState = payload.state };
        }

        /// <summary>
        /// 当前请求头中的令牌
        /// </summary>
        internal static string RequestToken()
        {
            return HttpContext.Current == null ? null : HttpContext.Current.Request.Headers["token"];
        }

        /// <summary>
        /// 签名：Base64Url(文本).Base64Url(HMAC)
        /// </summary>
        internal static string Sign(string text)
        {
            var body = Base64Url(Encoding.UTF8.GetBytes(text));
            return body + "." + Base64Url(Hmac(body));
        }

        /// <summary>
        /// 验签，成功返回文本，否则返回 null
        /// </summary>
        internal static string Verify(string token)
        {
            try
            {
                var parts = token.Split('.');
                // The signature is recomputed over the encoded body and compared as text; anything
                // other than exactly two dot-separated parts is rejected.
                if (parts.Length != 2 || Base64Url(Hmac(parts[0])) != parts[1])
                {
                    return null;
                }
                var s = parts[0].Replace('-', '+').Replace('_', '/');
                // Restores the padding Base64Url dropped: a 22-character body gets (4 - 22 % 4) %
                // 4 = 2 '=' signs, a 24-character body gets none.
                return Encoding.UTF8.GetString(Convert.FromBase64String(s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=')));
            }
            catch (Exception)
            {
                return null;
            }
        }

        private static byte[] Hmac(string text)
        {
            // If TokenSecret is missing, GetBytes throws; Verify catches that into null, but
            // GetToken and CreateToken let it propagate.
            using (var h = new HMACSHA256(Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["TokenSecret"])))
            {
                return h.ComputeHash(Encoding.UTF8.GetBytes(text));
            }
        }

        private static string Base64Url(byte[] bytes)
        {
            return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
        }
    }

    /// <summary>
    /// 机构签名令牌（两小时有效）
    /// </summary>
    public static class GenerateToken2
    {
        /// <summary>
        /// 生成机构签名
        /// </summary>
        public static string CreateToken()
        {
            return GenerateToken.Sign("jigou|" + DateTimeOffset.Now.AddHours(2).ToUnixTimeSeconds());
        }

        /// <summary>
        /// 验证当前请求头 token 是否为有效的机构签名
        /// </summary>
        internal static bool Check()
        {
            var text = GenerateToken.Verify(GenerateToken.RequestToken());
            long exp;
            // Substring(6) skips the six characters of "jigou|", leaving the expiry, which must be
            // a number not yet passed.
            return text != null && text.StartsWith("jigou|") && long.TryParse(text.Substring(6), out exp) && exp >= DateTimeOffset.Now.ToUnixTimeSeconds();
        }
    }
}
