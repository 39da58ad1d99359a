/*
 * A course order form that carries the user's input, the values for checking the code, and site
 * source data together.
 */
namespace JDZJModel
{
    /// <summary>
    /// 课程下单表单（含短信验证码与会话值）
    /// </summary>
    public class yxlKechengOrder
    {
        public int uid { get; set; }
        public string userMobile { get; set; }
        public string verifyCode { get; set; }
        /// <summary>
        /// The three session values are typed as object, so any comparison needs a cast or a
        /// ToString first.
        /// </summary>
        public object GeeSendCodeSession { get; set; }
        public object GeeSendTimeSession { get; set; }
        public object mobileSession { get; set; }
        public string userName { get; set; }
        public int userSex { get; set; }
        public string orderNum { get; set; }
        /// <summary>
        /// beizhu is an int here, not free text.
        /// </summary>
        public int beizhu { get; set; }
        public int kcType { get; set; }
        public int kcId { get; set; }
        public int jibie { get; set; }
        public int kpcounty { get; set; }
        public int siteid { get; set; }
        public string lyUrl { get; set; }
        public string sitename { get; set; }
    }
}
