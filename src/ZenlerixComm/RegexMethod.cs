namespace ZenlerixComm
{
    /// <summary>
    /// 正则验证
    /// </summary>
    public static class RegexMethod
    {
        /// <summary>
        /// 是否有效手机号码
        /// </summary>
        public static bool IsValidataPhone(string phone)
        {
            return dataValidate.IsMobilePhoneNumber(phone);
        }
    }
}
