/*
 * A minimal user identity: id, uname and an integer login-deny state.
 */
namespace JDZJModel
{
    /// <summary>
    /// 用户
    /// </summary>
    public class lsfUser
    {
        public int id { get; set; }
        public string uname { get; set; }
        public int denyloginState { get; set; }
    }
}
