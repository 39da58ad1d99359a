/*
 * Checks strings against fixed patterns, with null or empty always failing.
 */
using System.Text.RegularExpressions;

namespace ZenlerixComm
{
    /// <summary>
    /// 数据格式验证
    /// </summary>
    public static class dataValidate
    {
        /// <summary>
        /// 是否邮箱
        /// </summary>
        public static bool IsMail(string value)
        {
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^[\w.+-]+@[\w-]+(\.[\w-]+)+$");
        }

        /// <summary>
        /// 是否手机号码
        /// </summary>
        public static bool IsMobilePhoneNumber(string value)
        {
            // Eleven digits, starting with 1 and then 3 to 9, such as 13812345678.
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^1[3-9]\d{9}$");
        }

        /// <summary>
        /// 是否电话号码（手机或座机）
        /// </summary>
        public static bool IsPhoneNumber(string value)
        {
            // A landline allows an optional 0 plus 2 or 3 digits, an optional hyphen, 7 or 8
            // digits and an optional extension, as in 010-12345678-123.
            return IsMobilePhoneNumber(value) || (!string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^(0\d{2,3}-?)?\d{7,8}(-\d{1,6})?$"));
        }

        /// <summary>
        /// 是否数字
        /// </summary>
        public static bool IsNumber(string value)
        {
            // Without RegexOptions.ECMAScript, \d also matches non-ASCII Unicode digits.
            return !string.IsNullOrEmpty(value) && Regex.IsMatch(value, @"^\d+$");
        }
    }
}
