/*
 * Decrypts a push token request, checks it, writes it into jdzj_pushtoken by user, then reads the
 * stored row back. The status is 30001 for bad input, 30002 for an unknown user and 10001 on
 * success.
 */
using JALLARAModel;
using JDZJDAL;
using ZenlerixComm;

namespace JDZJBLL
{
    /// <summary>
    /// 设备推送令牌：每个用户保存最新一个
    /// </summary>
    public class ZenlerixPushTokenBll
    {
        /// <summary>
        /// 保存推送令牌（加密参数 uid、token、pingtai）
        /// </summary>
        public PushTokenResult AddPushToken(ParaEncrypt item)
        {
            var p = item == null ? null : AESOperator.DecryptJson<zenlerixPushToken>(item.data);
            if (p == null || p.uid <= 0 || string.IsNullOrEmpty(p.token))
            {
                return new PushTokenResult { status = 30001, msg = "参数有误" };
            }
            if (SqlHelper.ScalarInt("select count(*) from jdzj_user where cxljdzj_id=@uid", new { p.uid }) == 0)
            {
                return new PushTokenResult { status = 30002, msg = "用户不存在" };
            }
            // The on duplicate key clause turns a repeat insert into an update of token and
            // platform, and a null platform is stored as "". The row is then reloaded by uid, so
            // data shows what the table now holds.
            SqlHelper.Execute("insert into jdzj_pushtoken (cxljdzj_uid,cxljdzj_token,cxljdzj_pingtai) values (@uid,@token,@pingtai) on duplicate key update cxljdzj_token=@token, cxljdzj_pingtai=@pingtai",
                new { p.uid, p.token, pingtai = p.pingtai ?? "" });
            return new PushTokenResult { status = 10001, msg = "ok", data = SqlHelper.GetModel<zenlerixPushToken>("select * from jdzj_pushtoken where cxljdzj_uid=@uid", new { p.uid }) };
        }
    }
}
