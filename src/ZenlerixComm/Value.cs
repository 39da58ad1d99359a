/*
 * Small string helpers: UTF-8 text to and from uppercase hex, MD5 digests in lowercase hex, and
 * thin pass-throughs to AESOperator, dataConversion and dataValidate.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace ZenlerixComm
{
    /// <summary>
    /// 值处理：十六进制编码、加密、MD5、数字判断
    /// </summary>
    public static class Value
    {
        /// <summary>
        /// 十六进制字符串还原为文本
        /// </summary>
        public static string ByteToHexToString(string hex)
        {
            try
            {
                // An odd length drops the last character: "41424" gives two bytes, "AB".
                var bytes = new byte[hex.Length / 2];
                for (int i = 0; i < bytes.Length; i++)
                {
                    // A pair that is not hex throws FormatException, and a null input throws too;
                    // both are caught into "".
                    bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
                }
                return Encoding.UTF8.GetString(bytes);
            }
            catch (Exception)
            {
                return "";
            }
        }

        /// <summary>
        /// 文本转为十六进制字符串
        /// </summary>
        public static string HexToByte(string text)
        {
            var sb = new StringBuilder();
            foreach (var b in Encoding.UTF8.GetBytes(text))
            {
                // Two uppercase digits per byte, so "A;" becomes "413B".
                sb.Append(b.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// 加密（链接参数）
        /// </summary>
        public static string Encrypt(string text)
        {
            return AESOperator.Encrypt(text);
        }

        /// <summary>
        /// 加密（汇总同步的 keyid）
        /// </summary>
        public static string Encrypt1(string text)
        {
            // Gives the same output as Encrypt for the same text, as both call
            // AESOperator.Encrypt.
            return AESOperator.Encrypt(text);
        }

        /// <summary>
        /// MD5，length 为 16 时取中间 16 位
        /// </summary>
        public static string GetMd5(string text, int length)
        {
            using (var md5 = MD5.Create())
            {
                var sb = new StringBuilder();
                // A null text throws here, as the method catches nothing.
                foreach (var b in md5.ComputeHash(Encoding.UTF8.GetBytes(text)))
                {
                    sb.Append(b.ToString("x2"));
                }
                // The digest is 32 hex characters; length 16 takes characters 8 to 23, and any
                // other length returns all 32.
                return length == 16 ? sb.ToString(8, 16) : sb.ToString();
            }
        }

        /// <summary>
        /// 转为整数，无法转换时返回默认值
        /// </summary>
        public static int FormateInt(object value, int defaultValue)
        {
            return dataConversion.FormateInt(value, defaultValue);
        }

        /// <summary>
        /// 是否全为数字
        /// </summary>
        public static bool ValueIsNumber(string value)
        {
            return dataValidate.IsNumber(value);
        }
    }
}
