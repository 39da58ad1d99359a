/*
 * Encrypts and decrypts strings with AES-CBC and PKCS7 padding, using the UTF-8 bytes of the
 * AesKey and AesIv settings, so the key must come to 16, 24 or 32 bytes and the IV to 16.
 * Ciphertext travels as Base64Url without padding; Decrypt reverses that mapping, and DecryptJson
 * builds on Decrypt to give a typed object.
 */
using System;
using System.Configuration;
using System.Security.Cryptography;
using System.Text;

namespace ZenlerixComm
{
    /// <summary>
    /// AES-CBC 加解密，密钥与向量取自 Web.config（AesKey、AesIv），密文为 URL 安全的 Base64
    /// </summary>
    public static class AESOperator
    {
        /// <summary>
        /// A fresh Aes instance is built from configuration on every call, and the caller disposes
        /// it.
        /// </summary>
        private static Aes Create()
        {
            var aes = Aes.Create();
            aes.Mode = CipherMode.CBC;
            aes.Padding = PaddingMode.PKCS7;
            // A key or IV of invalid length throws here, which propagates from Encrypt but is
            // caught by Decrypt.
            aes.Key = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["AesKey"]);
            aes.IV = Encoding.UTF8.GetBytes(ConfigurationManager.AppSettings["AesIv"]);
            return aes;
        }

        /// <summary>
        /// 加密
        /// </summary>
        public static string Encrypt(string text)
        {
            using (var aes = Create())
            {
                // A null input is encrypted as the empty string.
                var data = Encoding.UTF8.GetBytes(text ?? "");
                var bytes = aes.CreateEncryptor().TransformFinalBlock(data, 0, data.Length);
                return Convert.ToBase64String(bytes).TrimEnd('=').Replace('+', '-').Replace('/', '_');
            }
        }

        /// <summary>
        /// 解密，密文有误时返回空字符串
        /// </summary>
        public static string Decrypt(string text)
        {
            try
            {
                // Spaces are turned back into '+', as query decoding turns a '+' in standard
                // Base64 into a space.
                var s = text.Trim().Replace('-', '+').Replace('_', '/').Replace(' ', '+');
                s = s.PadRight(s.Length + (4 - s.Length % 4) % 4, '=');
                var data = Convert.FromBase64String(s);
                using (var aes = Create())
                {
                    return Encoding.UTF8.GetString(aes.CreateDecryptor().TransformFinalBlock(data, 0, data.Length));
                }
            }
            catch (Exception)
            {
                // Bad Base64, a wrong key or broken padding all end here as "".
                return "";
            }
        }

        /// <summary>
        /// 解密并把 JSON 转为模型（ParaEncrypt.data），密文有误时返回 null
        /// </summary>
        public static T DecryptJson<T>(string text) where T : class
        {
            try
            {
                // Malformed JSON throws and is caught, giving null.
                return Newtonsoft.Json.JsonConvert.DeserializeObject<T>(Decrypt(text));
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
