// Stand-in for the carrier one-click login service (number authentication): resolves the client's access
// token to the phone number. Offline stand-in: the token is the number the carrier SDK on the phone saw.
namespace CarrierLogin
{
    public static class NumberAuth
    {
        /// <summary>由一键登录令牌取手机号，失败返回空字符串</summary>
        public static string GetMobile(string accessToken)
        {
            return ZenlerixComm.dataValidate.IsMobilePhoneNumber(accessToken) ? accessToken : "";
        }
    }
}
