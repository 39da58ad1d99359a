/*
 * mobile and smsCode are strings and type is an int defaulting to 0.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 手机验证码参数
    /// </summary>
    public class ParaMobile
    {
        public string mobile { get; set; }
        public int type { get; set; }
        public string smsCode { get; set; }
    }
}
