/*
 * Turns any object into an int through its trimmed text, so " 42 " gives 42 while null, "4.2" or
 * an overflowing number give the default.
 */
namespace ZenlerixComm
{
    /// <summary>
    /// 数据类型转换
    /// </summary>
    public static class dataConversion
    {
        /// <summary>
        /// 转为整数，无法转换时返回默认值
        /// </summary>
        public static int FormateInt(object value, int defaultValue)
        {
            int result;
            return value != null && int.TryParse(value.ToString().Trim(), out result) ? result : defaultValue;
        }
    }
}
