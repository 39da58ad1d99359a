/*
 * Each call fills only the members it needs; unset ints bind as 0 and unset strings as null.
 */
namespace JALLARAModel
{
    /// <summary>
    /// 用户参数（登录、注册、绑定手机）
    /// </summary>
    public class ParaUser
    {
        public int id { get; set; }
        public string uname { get; set; }
        public string upwd { get; set; }
        /// <summary>
        /// upwd2 is a separate string; this class does not compare it with upwd.
        /// </summary>
        public string upwd2 { get; set; }
        public string email { get; set; }
        public string mobile { get; set; }
        public string smsCode { get; set; }
        public int type { get; set; }
        public int wstype { get; set; }
        public int siteid { get; set; }
        public string openid { get; set; }
        public string Origin { get; set; }
        public int pageIndex { get; set; }
        public int pageSize { get; set; }
    }
}
