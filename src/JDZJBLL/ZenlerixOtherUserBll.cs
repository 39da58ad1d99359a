/*
 * Logs users in by a third-party openid from the client, looked up in the binding table by openid
 * and type code. The first two entry points register and bind a new account when no binding
 * exists; the others return 30002 and leave binding to another step. Bind is internal, so other
 * classes can reuse it.
 */
using JALLARAModel;
using JDZJDAL;

namespace JDZJBLL
{
    /// <summary>
    /// 第三方账号（微信、QQ）登录。openid 由客户端经微信/QQ 登录取得后传入（此处不再向平台换取）
    /// </summary>
    public class ZenlerixOtherUserBll
    {
        /// <summary>
        /// 第三方类型：1 微信、2 QQ、3 毕业季微信、4 简历赢个人端微信、5 视频招聘微信、6 校友会微信、7 工管快招微信
        /// </summary>
        public UserList WxLogin(ParaOtherUserLogin item) { return Login(item, 1, true); }
        public UserList QQLogin(ParaOtherUserLogin item) { return Login(item, 2, true); }
        /// <summary>
        /// Passing false means an unbound openid is not auto-registered.
        /// </summary>
        public UserList ByjWxLogin(ParaOtherUserLogin item) { return Login(item, 3, false); }
        public UserList BelronexGrWxLogin(ParaOtherUserLogin item) { return Login(item, 4, false); }
        public UserList XspWxLogin(ParaOtherUserLogin item) { return Login(item, 5, false); }
        public UserList XyhWxLogin(ParaOtherUserLogin item) { return Login(item, 6, false); }

        /// <summary>
        /// openid 已绑定则登录；未绑定时 autoCreate 为真则注册新账号并绑定，否则提示先绑定手机（BindMobilePhoneHebing*）
        /// </summary>
        private static UserList Login(ParaOtherUserLogin item, int otype, bool autoCreate)
        {
            // An empty or missing openid is rejected before any lookup.
            if (item == null || string.IsNullOrEmpty(item.openid))
            {
                return new UserList { status = 30001, msg = "参数有误" };
            }
            var userBll = new ZenlerixUserBll();
            // The binding is found by openid together with otype, so one openid can be bound
            // separately for each type code.
            int uid = SqlHelper.ScalarInt("select cxljdzj_uid from jdzj_otheruser where cxljdzj_openid=@openid and cxljdzj_type=@otype", new { item.openid, otype });
            // dt stays null both when there is no binding and when GetModel finds no user.
            var dt = uid > 0 ? userBll.GetModel(uid) : null;
            if (dt == null && !autoCreate)
            {
                return new UserList { status = 30002, msg = "该微信未绑定账号，请绑定手机号" };
            }
            if (dt == null)
            {
                // Registers with an empty first argument and the client's type and wstype, then
                // loads the new user.
                dt = userBll.GetModel(userBll.Register("", item.type, item.wstype));
                // The binding is written only after registration so it points at the new id.
                Bind(dt.id, item.openid, otype);
            }
            // Login takes the user model and the client's Origin.
            return userBll.Login(dt, item.Origin);
        }

        /// <summary>
        /// 把 openid 绑定到用户（已绑定他人时改绑）
        /// </summary>
        internal static void Bind(int uid, string openid, int otype)
        {
            var args = new { uid, openid, otype };
            // Tries to move an existing binding to this uid first; when no row is updated, a new
            // binding is inserted.
            if (SqlHelper.Execute("update jdzj_otheruser set cxljdzj_uid=@uid where cxljdzj_openid=@openid and cxljdzj_type=@otype", args) == 0)
            {
                SqlHelper.Execute("insert into jdzj_otheruser (cxljdzj_uid,cxljdzj_openid,cxljdzj_type) values (@uid,@openid,@otype)", args);
            }
        }
    }
}
