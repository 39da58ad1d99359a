/*
 * Builds a random six-digit code and sends it in a text message. It returns the code when GetNum
 * of the send result equals "0", and null otherwise.
 */
using System.Security.Cryptography;

namespace LsfComm
{
    /// <summary>
    /// 短信验证码发送（网关调用见 ZenlerixComm.SmsSend）
    /// </summary>
    public static class SmsSend
    {
        /// <summary>
        /// 发送 6 位验证码，成功返回验证码，失败返回 null
        /// </summary>
        public static int? SendVerifyCode(string ip, string mobile, int type, string signName)
        {
            var bytes = new byte[4];
            using (var rng = RandomNumberGenerator.Create())
            {
                rng.GetBytes(bytes);
            }
            // Modulo 900000 gives a value from 0 to 899999, and adding 100000 gives 100000 to
            // 999999. For example, 1234567 becomes 434567.
            int code = 100000 + (int)(System.BitConverter.ToUInt32(bytes, 0) % 900000);
            var text = "验证码为" + code + "，切勿告诉他人，请在5分钟内完成认证，过期作废。【" + signName + "】";
            return ZenlerixComm.SmsSend.GetNum(ZenlerixComm.SmsSend.SendMessage(mobile, text)) == "0" ? code : (int?)null;
        }
    }
}
