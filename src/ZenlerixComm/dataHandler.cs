/*
 * Makes random digit strings from one shared, locked Random and logs error text through CToolLog.
 */
using System;

namespace ZenlerixComm
{
    /// <summary>
    /// 数据处理
    /// </summary>
    public static class dataHandler
    {
        private static readonly Random Rnd = new Random();

        /// <summary>
        /// 指定位数的随机数字串
        /// </summary>
        public static string RndNum(int length)
        {
            var chars = new char[length];
            // The lock is needed because Random is not thread-safe; one shared instance also keeps
            // calls made close together from repeating a sequence. Length 0 gives ""; a negative
            // length throws.
            lock (Rnd)
            {
                for (int i = 0; i < length; i++)
                {
                    chars[i] = (char)('0' + Rnd.Next(10));
                }
            }
            return new string(chars);
        }

        /// <summary>
        /// 记录异常
        /// </summary>
        public static void CatchResult(string method, string error)
        {
            CToolLog.WriteLog(method + "：" + error);
        }
    }
}
