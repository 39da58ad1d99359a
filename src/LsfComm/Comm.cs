/*
 * Static facades that forward each call unchanged to the same-named member in ZenlerixComm and
 * hold no state of their own. What happens on null, bad input or failure is whatever those wrapped
 * members do.
 */
namespace LsfComm
{
    /// <summary>
    /// AES 加解密（实现见 ZenlerixComm.AESOperator）
    /// </summary>
    public static class AESOperator
    {
        /// <summary>
        /// Decrypt expects text produced by Encrypt, and both rely on ZenlerixComm for the key and
        /// the format.
        /// </summary>
        public static string Encrypt(string text) { return ZenlerixComm.AESOperator.Encrypt(text); }
        public static string Decrypt(string text) { return ZenlerixComm.AESOperator.Decrypt(text); }
        /// <summary>
        /// The class constraint limits T to reference types.
        /// </summary>
        public static T DecryptJson<T>(string text) where T : class { return ZenlerixComm.AESOperator.DecryptJson<T>(text); }
    }

    /// <summary>
    /// 数据类型转换（实现见 ZenlerixComm.dataConversion）
    /// </summary>
    public static class dataConversion
    {
        public static int FormateInt(object value, int defaultValue) { return ZenlerixComm.dataConversion.FormateInt(value, defaultValue); }
    }

    /// <summary>
    /// 数据格式验证（实现见 ZenlerixComm.dataValidate）
    /// </summary>
    public static class dataValidate
    {
        /// <summary>
        /// Each check returns the wrapped validator's answer as is; no trimming or normalizing
        /// happens here.
        /// </summary>
        public static bool IsMail(string value) { return ZenlerixComm.dataValidate.IsMail(value); }
        public static bool IsPhoneNumber(string value) { return ZenlerixComm.dataValidate.IsPhoneNumber(value); }
        public static bool IsMobilePhoneNumber(string value) { return ZenlerixComm.dataValidate.IsMobilePhoneNumber(value); }
        public static bool IsNumber(string value) { return ZenlerixComm.dataValidate.IsNumber(value); }
    }

    /// <summary>
    /// 数据处理（实现见 ZenlerixComm.dataHandler）
    /// </summary>
    public static class dataHandler
    {
        /// <summary>
        /// method and error are passed through unchanged, and this wrapper adds no context.
        /// </summary>
        public static void CatchResult(string method, string error) { ZenlerixComm.dataHandler.CatchResult(method, error); }
    }

    /// <summary>
    /// 文本日志（实现见 ZenlerixComm.CToolLog）
    /// </summary>
    public static class CToolLog
    {
        /// <summary>
        /// The text passes straight through; no buffering or formatting is added here.
        /// </summary>
        public static void WriteLog(string text) { ZenlerixComm.CToolLog.WriteLog(text); }
    }
}
